/*
 * Card-operations PIN-mismatch screen. Close and TryAgain do the same thing: both leave full
 * screen for the previous page of the process.
 */
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.CardOperations
{
    public class CatCoSubscriptionDifferentPinErrorViewModel : CatBaseSubscriptionDifferentPinErrorViewModel
    {
        public override void Close() => NavigationService.GoToCatCoSubscriptionProcessPreviousPageFromFullScreen();
        public override void TryAgain() => NavigationService.GoToCatCoSubscriptionProcessPreviousPageFromFullScreen();
    }
}
