/*
 * Points both the close and the try-again actions of the PIN-mismatch error to the same place: the
 * previous TeensList subscription page, leaving full screen.
 */
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.TeensList
{
	public class CatTlSubscriptionDifferentPinErrorViewModel: CatBaseSubscriptionDifferentPinErrorViewModel
	{
		public override void Close() => NavigationService.GoToCatTlSubscriptionProcessPreviousPageFromFullScreen();
		public override void TryAgain() => NavigationService.GoToCatTlSubscriptionProcessPreviousPageFromFullScreen();
	}
}
