/*
 * Routes the documentation step's next-page override to the next page of the TeensList
 * subscription flow.
 */
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.TeensList
{
	public class CatTlSubscriptionDocumentationViewModel: CatBaseSubscriptionDocumentationViewModel
	{
		protected override void GoToCatSubscriptionProcessNextPage() => NavigationService.GoToCatTlSubscriptionProcessNextPage();
	}
}
