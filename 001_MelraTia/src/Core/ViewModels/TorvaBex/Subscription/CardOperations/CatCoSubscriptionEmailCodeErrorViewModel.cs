/*
 * Card-operations email-code error screen, which closes its full-screen view back into the
 * card-operations subscription.
 */
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.CardOperations
{
    public class CatCoSubscriptionEmailCodeErrorViewModel : CatBaseSubscriptionEmailCodeErrorViewModel
    {
        protected override void CloseFullScreen() => NavigationService.CloseFullScreenAtCatCoSubscription();
    }
}
