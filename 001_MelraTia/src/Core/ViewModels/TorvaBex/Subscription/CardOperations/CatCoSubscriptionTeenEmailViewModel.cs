/*
 * Card-operations teen email screen. Sending goes to that flow's email-sent screen, and skipping
 * goes straight on without an email.
 */
using MelraTia.App;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.CardOperations
{
    public class CatCoSubscriptionTeenEmailViewModel : CatBaseSubscriptionTeenEmailViewModel
    {
        public override void GoToCatSubscriptionEmailSent() => NavigationService.GoToCatCoSubscriptionEmailSent();

        /// <summary>
        /// Skipping is logged with documentation as the next screen, then the skip-email navigation
        /// runs.
        /// </summary>
        public override void IgnoreEmail()
        {
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.TeenEmail, InteractionType.Button, InteractionNames.Skip);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.TeenEmail, ScreenName.Documentation);

            NavigationService.GoToCatCoSubscriptionSkipEmail();
        }
    }
}
