/*
 * Overrides the two navigation hooks of the shared PIN-confirmation base class. In the
 * card-operations QR-code-created flow, they point to the different-PIN error page and to the next
 * page.
 */
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.CardOperations.QrCodeCreated
{
    public class CatCoQrCCreatedPinChangeConfirmPinViewModel : CatBasePinChangeConfirmPinViewModel
    {
        protected override void GoToCatPinErrorScreen() => NavigationService.GoToCatCoQrCCreatedPinChangeDifferentPinError();
        
        protected override void GoToCatPasswordScreen() => NavigationService.GoToCatCoQrCCreatedPinChangeNextPage();
    }
}
