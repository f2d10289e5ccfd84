/*
 * Shows the PIN-change success message as a plain part and a bold part, then returns to the wallet
 * root screen. GoBackToApManagement waits three seconds before it logs the analytics move and
 * navigates back.
 */
using System.Threading.Tasks;
using AlriTo.Core.Utils;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.Core.ViewModels.CardWallet
{
    public class CwPinChangeCompleteViewModel : CABaseViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.CwChangePinCompleteNav;

        public string MessageText
        {
            get => LanguageService["Message_Label_ap_pin_label6", "!O seu PIN foi alterado com!", TextResource.MESSAGE];
        }
        public string MessageBoldText
        {
            get => LanguageService["Message_Label_ap_pin_label7", "!sucesso!", TextResource.MESSAGE];
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("cwpinchangecomplete");

            base.ViewWillAppear();
        }

        /// <summary>
        /// This is async void, so callers cannot await it; the three-second delay (3000 ms) keeps
        /// the success message visible before navigation.
        /// </summary>
        public async void GoBackToApManagement()
        {
            await Task.Delay(3000);

            // The analytics event is logged before the navigation call, with the dashboard screen
            // as the recorded destination.
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CwChangePinCompleteNav, AnalyticsEvents.DashboardNav);
            NavigationService.GoBackToCwRoot();
        }

    }
}
