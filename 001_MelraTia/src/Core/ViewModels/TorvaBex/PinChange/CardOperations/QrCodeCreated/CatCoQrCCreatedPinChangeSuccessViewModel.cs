/*
 * Leaves the success screen of the QR-code created flow. NavigateNext and Close differ only in the
 * interaction name they record. Both close the full-screen PIN change first and then return to the
 * QR-code created screen.
 */
using MelraTia.App;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.CardOperations.QrCodeCreated
{
    public class CatCoQrCCreatedPinChangeSuccessViewModel : CatBasePinChangeSuccessViewModel
    {
        public override void NavigateNext()
        {
            // GA
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.SmPinChanged, InteractionType.Button, InteractionNames.OK);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmPinChanged, ScreenName.QrCodeSubscriptionCreated);

            // Closing comes before the back navigation, the same order as in the consult flow.
            NavigationService.CloseFullScreenAtCatCoQrCCreatedPinChange();
            NavigationService.GoBackToCatCoQrCodeCreated();
        }
        public override void Close()
        {
            // GA
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.SmPinChanged, InteractionType.Button, InteractionNames.Close);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmPinChanged, ScreenName.QrCodeSubscriptionCreated);

            NavigationService.CloseFullScreenAtCatCoQrCCreatedPinChange();
            NavigationService.GoBackToCatCoQrCodeCreated();
        }
    }
}
