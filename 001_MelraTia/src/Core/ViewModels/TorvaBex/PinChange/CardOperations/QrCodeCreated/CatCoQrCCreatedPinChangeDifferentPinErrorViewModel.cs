/*
 * Handles the PIN-mismatch screen in the QR-code created flow. Close and TryAgain record different
 * interaction names, but both log a move to SetPin and open the same previous page of the
 * full-screen process.
 */
using MelraTia.App;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.CardOperations.QrCodeCreated
{
    public class CatCoQrCCreatedPinChangeDifferentPinErrorViewModel : CatBasePinChangeDifferentPinErrorViewModel
    {
        public override void Close()
        {
            // GA
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.SmPinError, InteractionType.Button, InteractionNames.Close);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmPinError, ScreenName.SetPin);
            NavigationService.GoToCatCoQrCCreatedChangePinFromFullScreenProcessPreviousPage();
        }

        public override void TryAgain()
        {
            // GA
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.SmPinError, InteractionType.Button, InteractionNames.TryAgain);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmPinError, ScreenName.SetPin);
            NavigationService.GoToCatCoQrCCreatedChangePinFromFullScreenProcessPreviousPage();
        }
    }
}
