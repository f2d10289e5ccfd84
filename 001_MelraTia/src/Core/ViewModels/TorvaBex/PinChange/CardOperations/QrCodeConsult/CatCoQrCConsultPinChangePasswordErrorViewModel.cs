/*
 * Handles the password-error screen in the QR-code consult flow. Close and TryAgain log a move to
 * SmPassword and open the same previous page of the full-screen process. Only the recorded
 * interaction name differs: TryAgain logs ResendCode.
 */
using MelraTia.App;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;


namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.CardOperations.QrCodeConsult
{
    public class CatCoQrCConsultPinChangePasswordErrorViewModel : CatBasePinChangePasswordErrorViewModel
    {
        public override void Close()
        {
            // GA
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.SmPasswordError, InteractionType.Button, InteractionNames.Close);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmPasswordError, ScreenName.SmPassword);
            NavigationService.GoToCatCoQrCConsultChangePinFromFullScreenProcessPreviousPage();
        }

        public override void TryAgain()
        {
            //Ga
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.SmPasswordError, InteractionType.Button, InteractionNames.ResendCode);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmPasswordError, ScreenName.SmPassword);
            NavigationService.GoToCatCoQrCConsultChangePinFromFullScreenProcessPreviousPage();
        }
    }
}
