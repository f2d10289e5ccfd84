/*
 * Leaves the success screen of the QR-code consult flow. Next and Close differ only in the
 * interaction name they record. Both close the full-screen PIN change before going back to the
 * QR-code consult screen.
 */
using MelraTia.App;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.CardOperations.QrCodeConsult
{
    public class CatCoQrCConsultPinChangeSuccessViewModel : CatBasePinChangeSuccessViewModel
    {
        public override void NavigateNext()
        {
            // GA
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.SmPinChanged, InteractionType.Button, InteractionNames.OK);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmPinChanged, ScreenName.QrCodePendingSubscription);

            // The full-screen PIN change is closed first, then the consult screen is reached with
            // GoBackToCatCoQrCodeConsult.
            NavigationService.CloseFullScreenAtCatCoQrCConsultPinChange();
            NavigationService.GoBackToCatCoQrCodeConsult();
        }
        public override void Close()
        {
            // GA
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.SmPinChanged, InteractionType.Button, InteractionNames.Close);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmPinChanged, ScreenName.QrCodePendingSubscription);

            NavigationService.CloseFullScreenAtCatCoQrCConsultPinChange();
            NavigationService.GoBackToCatCoQrCodeConsult();
        }
    }
}
