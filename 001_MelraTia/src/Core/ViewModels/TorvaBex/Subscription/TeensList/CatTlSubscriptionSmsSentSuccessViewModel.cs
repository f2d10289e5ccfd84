/*
 * Teens-list confirmation after an SMS is sent. Both actions lead from full screen to the
 * process's next page, and analytics records the SMS code screen as the destination.
 */
using MelraTia.App;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.TeensList
{
    public class CatTlSubscriptionSmsSentSuccessViewModel : CatBaseSubscriptionSmsSentSuccessViewModel
    {
        public override void NavigateNext()
        {
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.SmsSentSuccess, InteractionType.Button, InteractionNames.OK);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmsSentSuccess, ScreenName.SmsCode);
            NavigationService.GoToCatTlSubscriptionProcessNextPageFromFullScreen();
        }

        /// <summary>
        /// Same as NavigateNext except for the logged interaction name, Close instead of OK.
        /// </summary>
        public override void Close()
        {
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.SmsSentSuccess, InteractionType.Button, InteractionNames.Close);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.SmsSentSuccess, ScreenName.SmsCode);
            NavigationService.GoToCatTlSubscriptionProcessNextPageFromFullScreen();
        }
    }
}
