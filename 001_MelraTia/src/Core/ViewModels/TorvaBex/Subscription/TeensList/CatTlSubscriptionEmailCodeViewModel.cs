/*
 * Routes the email code step's two overrides, the error screen and the next page, to the matching
 * screens of the TeensList subscription flow.
 */
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.TeensList
{
	public class CatTlSubscriptionEmailCodeViewModel: CatBaseSubscriptionEmailCodeViewModel
	{
		protected override void GoToCatSubscriptionEmailCodeError() => NavigationService.GoToCatTlSubscriptionEmailCodeError();
		protected override void GoToCatSubscriptionProcessNextPage() => NavigationService.GoToCatTlSubscriptionProcessNextPage();
	}
}
