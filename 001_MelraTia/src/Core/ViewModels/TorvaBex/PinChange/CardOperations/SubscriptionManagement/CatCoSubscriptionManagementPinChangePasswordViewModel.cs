/*
 * Fills in the two outcomes of the shared PIN-change password step for the card-operations
 * subscription-management flow. On an invalid code, it logs a move to the SMS-code error screen
 * and a ServiceFail error for SubmitCode, then opens the password error page. On success, it logs
 * the move to PIN changed, marks the operation finished and opens the PIN-changed page.
 */
using static MelraTia.App.EvreTor;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;
using MelraTia.Core.Utils;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.CardOperations.SubscriptionManagement
{
    public class CatCoSubscriptionManagementPinChangePasswordViewModel : CatBasePinChangePasswordViewModel
    {
        protected override void GoToCAtPinChangePasswordError()
        {
            Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmPassword, Utils.ScreenName.SmsCodeError);
            Instance.AnalyticsServiceTeen.Error(ScreenContext.SmPassword, Utils.ErrorTypes.ServiceFail, Utils.ServiceNames.SubmitCode, Utils.ErrorDescription.InvalidCode);
            NavigationService.GoToCatCoSubscriptionManagementPinChangePasswordError();
        }

        protected override void GoToCAtPinChanged()
        {
            Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmPassword, Utils.ScreenName.PinChanged);
            Instance.AnalyticsServiceTeen.OperationFinished(ScreenContext.SmPassword);
            NavigationService.GoToCatCoSubscriptionManagementPinChanged();
        }
    }
}
