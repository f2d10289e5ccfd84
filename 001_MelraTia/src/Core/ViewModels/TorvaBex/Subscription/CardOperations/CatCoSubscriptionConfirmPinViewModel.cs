/*
 * Card-operations version of the confirm-PIN screen. A mismatch or failure opens that flow's error
 * screen, and success moves its process to the next page.
 */
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.CardOperations
{
    public class CatCoSubscriptionConfirmPinViewModel : CatBaseSubscriptionConfirmPinViewModel
    {
        public override void GoToCatSubscriptionDifferentPinError() => NavigationService.GoToCatCoSubscriptionDifferentPinError();
        public override void GoToCatSubscriptionProcessNextPage() => NavigationService.GoToCatCoSubscriptionProcessNextPage();
    }
}
