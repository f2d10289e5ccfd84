/*
 * Supplies the QR-code consult flow's two exits from the password challenge. A failure logs an
 * invalid SMS code error and opens the password-error page. A success logs the move to PinChanged,
 * marks the operation finished and opens the success page.
 */
using AlriTo.Core.Data;
using AlriTo.Core.Framework.Proxies.Particulares;
using MelraTia.App;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.CardOperations.QrCodeConsult
{
    public class CatCoQrCConsultPinChangePasswordViewModel : CatBasePinChangePasswordViewModel
    {
        protected override void GoToCAtPinChangePasswordError()
        {
            // GA
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmPassword, ScreenName.SmsCodeError);
            EvreTor.Instance.AnalyticsServiceTeen.Error(ScreenContext.SmPassword, ErrorTypes.ServiceFail, ServiceNames.SubmitCode, ErrorDescription.InvalidCode);

            NavigationService.GoToCatCoQrCConsultPinChangePasswordError();
        }

        protected override void GoToCAtPinChanged()
        {
            // GA
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmPassword, ScreenName.PinChanged);
            EvreTor.Instance.AnalyticsServiceTeen.OperationFinished(ScreenContext.SmPassword);

            NavigationService.GoToCatCoQrCConsultPinChanged();
        }
    }
}
