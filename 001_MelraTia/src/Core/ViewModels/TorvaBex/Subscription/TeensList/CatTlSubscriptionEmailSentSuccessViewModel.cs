/*
 * After the email is sent, moves on from full screen to the next page of the TeensList
 * subscription flow.
 */
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.TeensList
{
	public class CatTlSubscriptionEmailSentSuccessViewModel: CatBaseSubscriptionEmailSentSuccessViewModel
	{
		protected override void GoToCatSubscriptionFromFullScreenProcessNextPage() => NavigationService.GoToCatTlSubscriptionProcessNextPageFromFullScreen();
	}
}
