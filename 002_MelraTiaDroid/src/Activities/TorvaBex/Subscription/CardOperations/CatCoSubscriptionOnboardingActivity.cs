/*
 * Card-operations onboarding screen: the shared subscription onboarding activity bound to
 * CatCoSubscriptionOnboardingViewModel and registered as an Android activity without an action
 * bar.
 */
using Android.App;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.CardOperations;
using MelraTia.Droid.Activities.TorvaBex.Subscription.Base;

namespace MelraTia.Droid.Activities.TorvaBex.Subscription.CardOperations
{
    [Activity(Label = "CatCoSubscriptionOnboardingActivity", Theme = "@style/CatThemeNoActionBar")]
    public class CatCoSubscriptionOnboardingActivity : CatBaseSubscriptionOnboardingActivity<CatCoSubscriptionOnboardingViewModel>
    {
    }
}
