/*
 * Card-operations documentation screen, whose next-page hook moves the card-operations
 * subscription process forward.
 */
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.CardOperations
{
    public class CatCoSubscriptionDocumentationViewModel : CatBaseSubscriptionDocumentationViewModel
    {
        protected override void GoToCatSubscriptionProcessNextPage() => NavigationService.GoToCatCoSubscriptionProcessNextPage();
    }
}
