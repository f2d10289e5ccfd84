/*
 * Leaves the PIN-changed screen of the teens-list subscription-management flow. OK and Close
 * differ only in the button name they log. Each logs the move to active subscription management,
 * closes the full-screen PIN-change process and goes back to teens-list subscription management.
 */
using static MelraTia.App.EvreTor;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.TeensList.SubscriptionManagement
{
    public class CatTlSubscriptionManagementPinChangeSuccessViewModel : CatBasePinChangeSuccessViewModel
    {
        public override void NavigateNext()
        {
            Instance.AnalyticsServiceTeen.Interaction(Utils.ScreenContext.SmPinChanged, Utils.InteractionType.Button, Utils.InteractionNames.OK);
            Instance.AnalyticsServiceTeen.NavigateTo(Utils.ScreenContext.SmPinChanged, Utils.ScreenName.ActiveSubscriptionManagement);
            // The two navigation calls run in this order: the full-screen PIN change is closed
            // first, and only then does the app go back to teens-list subscription management.
            NavigationService.CloseFullScreenAtCatTlSubscriptionManagementPinChange();
            NavigationService.GoBackToCatTlSubscriptionManagement();
        }

        public override void Close()
        {
            Instance.AnalyticsServiceTeen.Interaction(Utils.ScreenContext.SmPinChanged, Utils.InteractionType.Button, Utils.InteractionNames.Close);
            Instance.AnalyticsServiceTeen.NavigateTo(Utils.ScreenContext.SmPinChanged, Utils.ScreenName.ActiveSubscriptionManagement);
            NavigationService.CloseFullScreenAtCatTlSubscriptionManagementPinChange();
            NavigationService.GoBackToCatTlSubscriptionManagement();
        }
    }
}
