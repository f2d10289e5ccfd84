/*
 * Handles the PIN-mismatch screen in the QR-code consult flow. Close and TryAgain record their own
 * interaction names but both log a move to SetPin and open the same previous page, so they differ
 * only in analytics.
 */
using MelraTia.App;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.CardOperations.QrCodeConsult
{
    public class CatCoQrCConsultPinChangeDifferentPinErrorViewModel : CatBasePinChangeDifferentPinErrorViewModel
    {
        public override void Close()
        {
            // GA
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.SmPinError, InteractionType.Button, InteractionNames.Close);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmPinError, ScreenName.SetPin);
            NavigationService.GoToCatCoQrCConsultChangePinFromFullScreenProcessPreviousPage();
        }

        public override void TryAgain()
        {
            // Ga
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.SmPinError, InteractionType.Button, InteractionNames.TryAgain);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmPinError, ScreenName.SetPin);
            NavigationService.GoToCatCoQrCConsultChangePinFromFullScreenProcessPreviousPage();
        }
    }
}
