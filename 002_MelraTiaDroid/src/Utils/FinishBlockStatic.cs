/*
 * Holds static callbacks and a challenge-finish value that are shared between screens.
 */
using System;
using System.Threading.Tasks;
using MelraTia.App;
using DorroVan;

namespace MelraTia.Droid.Utils
{
    /// <summary>
    /// Every member is a static property that can be set, and each is null until assigned.
    /// </summary>
    public static class FinishBlockStatic
    {
        public static ChallengeFinish ChallengeFinish { get; set; }

        public static Action<OutputData> ChallengeCompletedWithSuccess { get; set; }
        public static Action ChallengeCompletedWithErrorNavigation { get; set; }

        public static Action BackNavigationAction { get; set; }
        
        public static Func<Task<OutputData>> GetPrices { get; set; }
        public static Func<Task<OutputData>> CallAfterLogin { get; set; }
        public static Action CallIfSignContractRejected { get; set; }
    }
}
