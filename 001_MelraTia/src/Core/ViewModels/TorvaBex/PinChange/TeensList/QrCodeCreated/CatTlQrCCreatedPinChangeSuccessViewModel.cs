/*
 * Leaves the PIN-changed screen of the teens-list QR-code-created flow. OK and Close differ only
 * in the button name they log. Each logs the move to the QR-code subscription-created screen,
 * closes the full-screen PIN-change process and goes back to the QR-code-created screen.
 */
using static MelraTia.App.EvreTor;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.TeensList.QrCodeCreated
{
    public class CatTlQrCCreatedPinChangeSuccessViewModel : CatBasePinChangeSuccessViewModel
    {
        public override void NavigateNext()
        {
            Instance.AnalyticsServiceTeen.Interaction(Utils.ScreenContext.SmPinChanged, Utils.InteractionType.Button, Utils.InteractionNames.OK);
            Instance.AnalyticsServiceTeen.NavigateTo(Utils.ScreenContext.SmPinChanged, Utils.ScreenName.QrCodeSubscriptionCreated);
            // The full-screen PIN change is closed first, and the back navigation to the
            // QR-code-created screen follows it.
            NavigationService.CloseFullScreenAtCatTlQrCCreatedPinChange();
            NavigationService.GoBackToCatTlQrCodeCreated();
        }

        public override void Close()
        {
            Instance.AnalyticsServiceTeen.Interaction(Utils.ScreenContext.SmPinChanged, Utils.InteractionType.Button, Utils.InteractionNames.Close);
            Instance.AnalyticsServiceTeen.NavigateTo(Utils.ScreenContext.SmPinChanged, Utils.ScreenName.QrCodeSubscriptionCreated);            
            NavigationService.CloseFullScreenAtCatTlQrCCreatedPinChange();
            NavigationService.GoBackToCatTlQrCodeCreated();
        }
    }
}
