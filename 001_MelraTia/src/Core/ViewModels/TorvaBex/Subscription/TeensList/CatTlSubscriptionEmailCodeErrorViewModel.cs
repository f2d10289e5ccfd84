/*
 * Closes the full-screen email code error within the TeensList subscription flow through the
 * navigation service.
 */
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.TeensList
{
	public class CatTlSubscriptionEmailCodeErrorViewModel: CatBaseSubscriptionEmailCodeErrorViewModel
	{
		protected override void CloseFullScreen() => NavigationService.CloseFullScreenAtCatTlSubscription();
	}
}
