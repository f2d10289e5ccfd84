/*
 * View model for the account detail screen that holds account number, descriptions and nickname as
 * plain settable values. Back navigation is enabled at construction, and the screen name is
 * reported to analytics.
 */
using MelraTia.Core.Utils;

namespace MelraTia.App
{
    public class AccountDetailViewModel : FennoVikBaseViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.AccountDetailNav;
        public string AccountNumber { get; set; }
        public string DeskDescription { get; set; }
        public string NickName { get; set; }
        public string ProductDescription { get; set; }

        public AccountDetailViewModel() : base()
        {
            BackNavigationEnable = true;
        }

        public override void ViewWillAppear()
        {
            // The location ID is written to the shared EvreTor instance before the base appearance
            // logic runs.
            EvreTor.Instance.LocationID = GetLocationIDString("accountdetail");
            base.ViewWillAppear();
        }
    }

}
