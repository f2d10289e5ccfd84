/*
 * Card-operations set-PIN screen, whose next-page hook moves the card-operations subscription
 * process forward.
 */
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.CardOperations
{
    public class CatCoSubscriptionSetPinViewModel : CatBaseSubscriptionSetPinViewModel
    {
        protected override void GoToCatSubscriptionProcessNextPage() => NavigationService.GoToCatCoSubscriptionProcessNextPage();
    }
}
