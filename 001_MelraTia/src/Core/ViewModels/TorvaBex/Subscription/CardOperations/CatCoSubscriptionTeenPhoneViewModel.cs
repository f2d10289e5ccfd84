/*
 * Card-operations teen phone screen, which goes to that flow's SMS-sent screen.
 */
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.CardOperations
{
    public class CatCoSubscriptionTeenPhoneViewModel : CatBaseSubscriptionTeenPhoneViewModel
    {
        public override void GoToCatSubscriptionSmsSent() => NavigationService.GoToCatCoSubscriptionSmsSent();
    }
}
