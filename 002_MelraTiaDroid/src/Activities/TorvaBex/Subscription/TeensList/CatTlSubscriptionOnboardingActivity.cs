/*
 * Teens-list onboarding screen that only binds the shared subscription onboarding activity to
 * CatTlSubscriptionOnboardingViewModel and registers it without an action bar.
 */
using Android.App;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.TeensList;
using MelraTia.Droid.Activities.TorvaBex.Subscription.Base;

namespace MelraTia.Droid.Activities.TorvaBex.Subscription.TeensList
{
    [Activity(Label = "CatTlSubscriptionOnboardingActivity", Theme = "@style/CatThemeNoActionBar")]
    public class CatTlSubscriptionOnboardingActivity : CatBaseSubscriptionOnboardingActivity<CatTlSubscriptionOnboardingViewModel>
    { }
}
