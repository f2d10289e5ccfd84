/*
 * Leaves the PIN-changed screen of the teens-list QR-code-consult flow. OK and Close differ only
 * in the button name they log. Each logs the move to the QR-code pending-subscription screen,
 * closes the full-screen PIN-change process and goes back to the QR-code consult screen.
 */
using static MelraTia.App.EvreTor;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.TeensList.QrCodeConsult
{
    public class CatTlQrCConsultPinChangeSuccessViewModel : CatBasePinChangeSuccessViewModel
    {
        public override void NavigateNext()
        {
            Instance.AnalyticsServiceTeen.Interaction(Utils.ScreenContext.SmPinChanged, Utils.InteractionType.Button, Utils.InteractionNames.OK);
            Instance.AnalyticsServiceTeen.NavigateTo(Utils.ScreenContext.SmPinChanged, Utils.ScreenName.QrCodePendingSubscription);
            // The full-screen PIN change is closed first, and the back navigation to QR-code
            // consult runs after it.
            NavigationService.CloseFullScreenAtCatTlQrCConsultPinChange();
            NavigationService.GoBackToCatTlQrCodeConsult();
        }

        public override void Close()
        {
            Instance.AnalyticsServiceTeen.Interaction(Utils.ScreenContext.SmPinChanged, Utils.InteractionType.Button, Utils.InteractionNames.Close);
            Instance.AnalyticsServiceTeen.NavigateTo(Utils.ScreenContext.SmPinChanged, Utils.ScreenName.QrCodePendingSubscription);
            NavigationService.CloseFullScreenAtCatTlQrCConsultPinChange();
            NavigationService.GoBackToCatTlQrCodeConsult();
        }
    }
}
