/*
 * Lazily creates one shared instance on first Current access, holding a settable Campanha array
 * that starts null.
 */
using AlriTo.Core.Data;

namespace MelraTia.Core.Managers
{
    public class CampaignManager
    {
        private static CampaignManager _instance;

        public static CampaignManager Current => _instance ?? (_instance = new CampaignManager());

        public Campanha[] Campanhas { get; set; }
    }
}
