/*
 * Teens-list SMS-code screen. A wrong code opens that flow's error screen, and success moves to
 * the process's next page.
 */
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.TeensList
{
    public class CatTlSubscriptionSmsCodeViewModel : CatBaseSubscriptionSmsCodeViewModel
    {
        protected override void GoToCatSubscriptionSmsCodeError() => NavigationService.GoToCatTlSubscriptionSmsCodeError();
        protected override void GoToCatSubscriptionProcessNextPage() => NavigationService.GoToCatTlSubscriptionProcessNextPage();
    }
}
