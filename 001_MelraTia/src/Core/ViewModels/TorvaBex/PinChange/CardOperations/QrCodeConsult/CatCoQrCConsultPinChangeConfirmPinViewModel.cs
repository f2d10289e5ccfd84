/*
 * Binds the shared confirm-PIN logic to the QR-code consult flow by choosing only its two
 * destination pages.
 */
using AlriTo.Core.Data;
using AlriTo.Core.Framework.Proxies.Particulares;
using MelraTia.App;
using MelraTia.Core.HttpRequests.API.Encoding;
using MelraTia.Core.Input;
using MelraTia.Core.Language;
using MelraTia.Core.Output;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;
using MelraTia.Core.ViewModels.UIComponents;
using DorroVan;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.CardOperations.QrCodeConsult
{
    public class CatCoQrCConsultPinChangeConfirmPinViewModel : CatBasePinChangeConfirmPinViewModel
    {
        protected override void GoToCatPinErrorScreen() => NavigationService.GoToCatCoQrCConsultPinChangeDifferentPinError();

        /// <summary>
        /// Reached after the challenge positions have been stored, so the next page can read them.
        /// </summary>
        protected override void GoToCatPasswordScreen() => NavigationService.GoToCatCoQrCConsultPinChangeNextPage();
    }
}
