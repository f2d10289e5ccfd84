/*
 * Handles the two buttons on the teens-list QR-code-consult password error screen. Each button
 * logs its press and a move to the SmPassword screen under the SmPasswordError context. It then
 * returns to the previous page of the full-screen PIN-change process.
 */
using static MelraTia.App.EvreTor;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;
namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.TeensList.QrCodeConsult
{
    public class CatTlQrCConsultPinChangePasswordErrorViewModel : CatBasePinChangePasswordErrorViewModel
    {
        public override void Close()
        {
            Instance.AnalyticsServiceTeen.Interaction(Utils.ScreenContext.SmPasswordError, Utils.InteractionType.Button, Utils.InteractionNames.Close);
            Instance.AnalyticsServiceTeen.NavigateTo(Utils.ScreenContext.SmPasswordError, Utils.ScreenName.SmPassword);
            NavigationService.GoToCatTlQrCConsultChangePinFromFullScreenProcessPreviousPage();            
        }

        public override void TryAgain()
        {
            // The press is logged as ResendCode. Apart from that name, the logging and navigation
            // match Close.
            Instance.AnalyticsServiceTeen.Interaction(Utils.ScreenContext.SmPasswordError, Utils.InteractionType.Button, Utils.InteractionNames.ResendCode);
            Instance.AnalyticsServiceTeen.NavigateTo(Utils.ScreenContext.SmPasswordError, Utils.ScreenName.SmPassword);
            NavigationService.GoToCatTlQrCConsultChangePinFromFullScreenProcessPreviousPage();
        }
    }
}
