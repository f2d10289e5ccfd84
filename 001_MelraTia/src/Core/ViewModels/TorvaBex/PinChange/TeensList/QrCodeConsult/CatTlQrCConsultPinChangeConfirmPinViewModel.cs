/*
 * Overrides the two navigation hooks of the shared PIN-confirmation base class. In the teens-list
 * QR-code-consult flow, they point to the different-PIN error page and to the next page.
 */
using static MelraTia.App.EvreTor;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.TeensList.QrCodeConsult
{
    public class CatTlQrCConsultPinChangeConfirmPinViewModel : CatBasePinChangeConfirmPinViewModel
    {
        protected override void GoToCatPinErrorScreen() => NavigationService.GoToCatTlQrCConsultPinChangeDifferentPinError();

        protected override void GoToCatPasswordScreen() => NavigationService.GoToCatTlQrCConsultPinChangeNextPage();

    }
}
