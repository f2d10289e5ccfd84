/*
 * Card-operations onboarding screen, whose start action opens the card-operations subscription
 * process.
 */
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.Subscription.CardOperations
{
    public class CatCoSubscriptionOnboardingViewModel : CatBaseSubscriptionOnboardingViewModel
    {
        public override void GoToSubscriptionProcess() => NavigationService.GoToCatCoSubscriptionProcess();
    }
}
