/*
 * Card-operations email-sent confirmation. It leaves full screen by moving the card-operations
 * subscription process to its next page.
 */
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.CardOperations
{
    public class CatCoSubscriptionEmailSentSuccessViewModel : CatBaseSubscriptionEmailSentSuccessViewModel
    {
        protected override void GoToCatSubscriptionFromFullScreenProcessNextPage() => NavigationService.GoToCatCoSubscriptionProcessNextPageFromFullScreen();
    }
}
