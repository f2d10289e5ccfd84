/*
 * Handles the two buttons on the teens-list QR-code-created different-PIN error screen. Each
 * button logs its press and a move to the set-PIN screen under the SmPinError context. It then
 * returns to the previous page of the full-screen PIN-change process.
 */
using static MelraTia.App.EvreTor;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.TeensList.QrCodeCreated
{
    public class CatTlQrCCreatedPinChangeDifferentPinErrorViewModel : CatBasePinChangeDifferentPinErrorViewModel
    {
        public override void Close()
        {
            Instance.AnalyticsServiceTeen.Interaction(Utils.ScreenContext.SmPinError, Utils.InteractionType.Button, Utils.InteractionNames.Close);
            Instance.AnalyticsServiceTeen.NavigateTo(Utils.ScreenContext.SmPinError, Utils.ScreenName.SetPin);
            NavigationService.GoToCatTlQrCCreatedChangePinFromFullScreenProcessPreviousPage();
        }

        public override void TryAgain()
        {
            // Only the logged interaction name, TryAgain, differs from Close. The navigation
            // target is the same previous page.
            Instance.AnalyticsServiceTeen.Interaction(Utils.ScreenContext.SmPinError, Utils.InteractionType.Button, Utils.InteractionNames.TryAgain);
            Instance.AnalyticsServiceTeen.NavigateTo(Utils.ScreenContext.SmPinError, Utils.ScreenName.SetPin);
            NavigationService.GoToCatTlQrCCreatedChangePinFromFullScreenProcessPreviousPage();
        }
        
    }
}
