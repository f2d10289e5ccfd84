/*
 * Teens-list set-PIN screen, whose next-page hook moves the teens-list subscription process
 * forward.
 */
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.TeensList
{
    public class CatTlSubscriptionSetPinViewModel : CatBaseSubscriptionSetPinViewModel
    {
        protected override void GoToCatSubscriptionProcessNextPage() => NavigationService.GoToCatTlSubscriptionProcessNextPage();
    }
}
