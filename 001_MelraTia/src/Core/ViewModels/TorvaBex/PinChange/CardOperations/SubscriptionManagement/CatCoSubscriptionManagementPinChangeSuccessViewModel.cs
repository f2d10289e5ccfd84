/*
 * Leaves the PIN-changed screen of the card-operations subscription-management flow. OK and Close
 * log different button names but otherwise act the same. Each logs the move to active subscription
 * management, closes the full-screen PIN-change process and goes back to subscription management.
 */
using static MelraTia.App.EvreTor;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.CardOperations.SubscriptionManagement
{
    public class CatCoSubscriptionManagementPinChangeSuccessViewModel : CatBasePinChangeSuccessViewModel
    {
        public override void NavigateNext()
        {
            Instance.AnalyticsServiceTeen.Interaction(ScreenContext.SmPinChanged, InteractionType.Button, InteractionNames.OK);
            Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmPinChanged, ScreenName.ActiveSubscriptionManagement);
            // The two navigation calls run in this order: the full-screen PIN change is closed
            // first, and only then does the app go back to subscription management.
            NavigationService.CloseFullScreenAtCatCoSubscriptionManagementPinChange();
            NavigationService.GoBackToCatCoSubscriptionManagement();
        }

        public override void Close()
        {
            Instance.AnalyticsServiceTeen.Interaction(ScreenContext.SmPinChanged, InteractionType.Button, InteractionNames.Close);
            Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmPinChanged, ScreenName.ActiveSubscriptionManagement);
            NavigationService.CloseFullScreenAtCatCoSubscriptionManagementPinChange();
            NavigationService.GoBackToCatCoSubscriptionManagement();
        }
    }
}
