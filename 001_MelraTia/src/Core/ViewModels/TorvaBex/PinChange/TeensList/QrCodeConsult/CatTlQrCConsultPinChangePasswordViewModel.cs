/*
 * Fills in the outcomes of the shared PIN-change password step for the teens-list QR-code-consult
 * flow. An invalid code logs the SMS-code error screen and a ServiceFail error for SubmitCode,
 * then opens the password error page. Success logs PIN changed, marks the operation finished and
 * opens the PIN-changed page.
 */
using static MelraTia.App.EvreTor;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.TeensList.QrCodeConsult
{
    public class CatTlQrCConsultPinChangePasswordViewModel : CatBasePinChangePasswordViewModel
    {
        protected override void GoToCAtPinChangePasswordError()
        {
            Instance.AnalyticsServiceTeen.NavigateTo(Utils.ScreenContext.SmPassword, Utils.ScreenName.SmsCodeError);
            Instance.AnalyticsServiceTeen.Error(Utils.ScreenContext.SmPassword, Utils.ErrorTypes.ServiceFail, Utils.ServiceNames.SubmitCode, Utils.ErrorDescription.InvalidCode);
            NavigationService.GoToCatTlQrCConsultPinChangePasswordError();
        }

        protected override void GoToCAtPinChanged()
        {
            Instance.AnalyticsServiceTeen.NavigateTo(Utils.ScreenContext.SmPassword, Utils.ScreenName.PinChanged);
            Instance.AnalyticsServiceTeen.OperationFinished(Utils.ScreenContext.SmPassword);
            NavigationService.GoToCatTlQrCConsultPinChanged();
        }
    }
}
