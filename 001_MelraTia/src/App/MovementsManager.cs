/*
 * Keeps the movement detail currently being viewed in one shared instance. It also keeps a static
 * flag recording navigation from the dashboard, which Reset leaves unchanged.
 */
using AlriTo.Core.Data;

using meltania.Proxies;

namespace MelraTia.App
{
    public class MovementsManager
    {
        /// <summary>
        /// Created eagerly here, so the null check in Current only matters if this field is later
        /// set to null.
        /// </summary>
        static MovementsManager _instance = new MovementsManager();

        public static MovementsManager Current
        {
            get
            {
                if (_instance == null)
                    _instance = new MovementsManager();
                return _instance;
            }
        }

        /// <summary>
        /// Static, so its value does not depend on the instance.
        /// </summary>
        public static bool NavigatedFromDashboard { get; set; }

        public MovimentosOperationDetailData MovementData { get; set; }

        public void Reset()
        {
            this.MovementData = null;
        }
    }
}
