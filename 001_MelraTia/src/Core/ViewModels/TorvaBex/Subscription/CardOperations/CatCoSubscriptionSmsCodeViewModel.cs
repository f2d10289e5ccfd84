/*
 * Card-operations SMS-code screen. A wrong code opens that flow's error screen, and success moves
 * to the process's next page.
 */
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.CardOperations
{
    public class CatCoSubscriptionSmsCodeViewModel : CatBaseSubscriptionSmsCodeViewModel
    {
        protected override void GoToCatSubscriptionSmsCodeError() => NavigationService.GoToCatCoSubscriptionSmsCodeError();
        protected override void GoToCatSubscriptionProcessNextPage() => NavigationService.GoToCatCoSubscriptionProcessNextPage();
    }
}
