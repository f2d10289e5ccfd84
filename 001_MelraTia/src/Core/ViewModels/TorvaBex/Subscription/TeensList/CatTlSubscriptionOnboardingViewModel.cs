/*
 * Starts the TeensList subscription process from the onboarding screen's GoToSubscriptionProcess
 * override.
 */
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.TeensList
{
	public class CatTlSubscriptionOnboardingViewModel: CatBaseSubscriptionOnboardingViewModel
	{
		public override void GoToSubscriptionProcess() => NavigationService.GoToCatTlSubscriptionProcess();
	}
}
