/*
 * Handles the password-error screen in the QR-code created flow. Close and TryAgain log a move to
 * SmPassword and open the same previous page. Only the recorded interaction name differs, and
 * TryAgain logs ResendCode.
 */
using MelraTia.App;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.CardOperations.QrCodeCreated
{
    public class CatCoQrCCreatedPinChangePasswordErrorViewModel : CatBasePinChangePasswordErrorViewModel
    {
        public override void Close()
        {
            // GA
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.SmPasswordError, InteractionType.Button, InteractionNames.Close);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmPasswordError, ScreenName.SmPassword);
            NavigationService.GoToCatCoQrCCreatedChangePinFromFullScreenProcessPreviousPage();
        }

        public override void TryAgain()
        {
            //Ga
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.SmPasswordError, InteractionType.Button, InteractionNames.ResendCode);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmPasswordError, ScreenName.SmPassword);
            NavigationService.GoToCatCoQrCCreatedChangePinFromFullScreenProcessPreviousPage();
        }
    }
}
