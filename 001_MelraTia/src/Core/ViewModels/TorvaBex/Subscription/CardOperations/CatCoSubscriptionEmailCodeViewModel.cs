/*
 * Card-operations email-code screen. A code error opens that flow's error screen, and success
 * moves to the process's next page.
 */
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.CardOperations
{
    public class CatCoSubscriptionEmailCodeViewModel : CatBaseSubscriptionEmailCodeViewModel
    {
        protected override void GoToCatSubscriptionEmailCodeError() => NavigationService.GoToCatCoSubscriptionEmailCodeError();
        protected override void GoToCatSubscriptionProcessNextPage() => NavigationService.GoToCatCoSubscriptionProcessNextPage();
    }
}
