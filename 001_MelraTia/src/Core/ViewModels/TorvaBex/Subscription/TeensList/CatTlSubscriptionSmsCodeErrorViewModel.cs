/*
 * Teens-list SMS-code error screen. Both actions log analytics pointing at the SMS code screen,
 * set TeenHelper.CleanCodeValue, and close the full-screen error at the teens-list subscription.
 */
using MelraTia.App;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.TeensList
{
    public class CatTlSubscriptionSmsCodeErrorViewModel : CatBaseSubscriptionSmsCodeErrorViewModel
    {
        public override void Close()
        {
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.SmsCodeError, InteractionType.Button, InteractionNames.Close);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmsCodeError, ScreenName.SmsCode);

            // Set before the full screen closes, so the flag is already in place when the SMS code
            // screen is active again.
            TeenHelper.CleanCodeValue = true;
            NavigationService.CloseFullScreenAtCatTlSubscription();
        }

        public override void TryAgain()
        {
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.SmsCodeError, InteractionType.Button, InteractionNames.ResendCode);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmsCodeError, ScreenName.SmsCode);

            TeenHelper.CleanCodeValue = true;
            // The new code is requested before the close call, while this error screen is still
            // open.
            RequestNewCode();
            NavigationService.CloseFullScreenAtCatTlSubscription();
        }
    }
}
