/*
 * Overrides the two navigation hooks of the shared PIN-confirmation base class. In the teens-list
 * QR-code-created flow, they point to the different-PIN error page and to the next page.
 */
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.TeensList.QrCodeCreated
{
    public class CatTlQrCCreatedPinChangeConfirmPinViewModel : CatBasePinChangeConfirmPinViewModel
    {
        protected override void GoToCatPinErrorScreen() => NavigationService.GoToCatTlQrCCreatedPinChangeDifferentPinError();
        
        protected override void GoToCatPasswordScreen() => NavigationService.GoToCatTlQrCCreatedPinChangeNextPage();
    }
}
