/*
 * Password step of the subscription management PIN change, filling in the two outcome hooks the
 * base class calls. On failure it logs a navigation to the code error screen plus a ServiceFail
 * error for SubmitCode with InvalidCode; on success it logs the navigation and OperationFinished.
 * Each hook logs before it moves to the password error page or the PIN changed page.
 */
using MelraTia.App;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.TeensList.SubscriptionManagement
{
    public class CatTlSubscriptionManagementPinChangePasswordViewModel : CatBasePinChangePasswordViewModel
    {
        #region OverrideMethods
        protected override void GoToCAtPinChangePasswordError()
        {
            // Set Analytics NavigateTo
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmPassword, 
                ScreenName.SmsCodeError);

            // Set Analytics Error
            EvreTor.Instance.AnalyticsServiceTeen.Error(ScreenContext.SmPassword,
                ErrorTypes.ServiceFail, ServiceNames.SubmitCode, ErrorDescription.InvalidCode); 

            NavigationService.GoToCatTlSubscriptionManagementPinChangePasswordError();
        }

        protected override void GoToCAtPinChanged()
        {
            // Set Analytics NavigateTo
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmPassword, 
                ScreenName.PinChanged);

            // Set Analytics OperationFinished
            EvreTor.Instance.AnalyticsServiceTeen.OperationFinished(ScreenContext.SmPassword);

            NavigationService.GoToCatTlSubscriptionManagementPinChanged();
        } 
        #endregion
    }
}
