/*
 * Teens-list teen email screen. Sending goes to that flow's email-sent screen, and skipping goes
 * straight on without an email.
 */
using MelraTia.App;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.TeensList
{
    public class CatTlSubscriptionTeenEmailViewModel : CatBaseSubscriptionTeenEmailViewModel
    {
        public override void GoToCatSubscriptionEmailSent() => NavigationService.GoToCatTlSubscriptionEmailSent();

        /// <summary>
        /// Skipping is logged with documentation as the next screen, then the skip-email navigation
        /// runs.
        /// </summary>
        public override void IgnoreEmail()
        {
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.TeenEmail, InteractionType.Button, InteractionNames.Skip);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.TeenEmail, ScreenName.Documentation);

            NavigationService.GoToCatTlSubscriptionSkipEmail();
        }
    }
}
