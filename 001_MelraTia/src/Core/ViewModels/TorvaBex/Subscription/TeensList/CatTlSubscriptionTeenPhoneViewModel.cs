/*
 * Teens-list teen phone screen, which goes to that flow's SMS-sent screen.
 */
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.TeensList
{
    public class CatTlSubscriptionTeenPhoneViewModel : CatBaseSubscriptionTeenPhoneViewModel
    {
        public override void GoToCatSubscriptionSmsSent() => NavigationService.GoToCatTlSubscriptionSmsSent();
    }
}
