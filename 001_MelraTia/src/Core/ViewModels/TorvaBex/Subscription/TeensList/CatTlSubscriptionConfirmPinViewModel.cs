/*
 * TeensList variant of the subscription PIN confirmation: its two navigation overrides route to
 * the TeensList PIN-mismatch error screen and to the next page.
 */
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.TeensList
{
	public class CatTlSubscriptionConfirmPinViewModel: CatBaseSubscriptionConfirmPinViewModel
	{
		public override void GoToCatSubscriptionDifferentPinError() => NavigationService.GoToCatTlSubscriptionDifferentPinError();
		public override void GoToCatSubscriptionProcessNextPage() => NavigationService.GoToCatTlSubscriptionProcessNextPage();
	}
}
