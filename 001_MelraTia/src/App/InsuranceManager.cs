/*
 * Holds insurance operation data on one lazily created instance, plus a static dashboard flag that
 * Reset leaves untouched.
 */
using AlriTo.Core.Data;
using MelraTia.App;

namespace MelraTia.App
{
    public class InsuranceManager
    {
        private static InsuranceManager _instance;

        public static InsuranceManager Current =>
            _instance ?? (_instance = new InsuranceManager());
        
        public static bool NavigatedFromDashboard { get; set; }
        public SegurosOperationDetailData InsuranceData{ get; set; }

        public void Reset()
        {
            InsuranceData = null;
        }
    }
}
