/*
 * Teens-list version of the different-PIN error screen, binding the shared subscription error
 * activity to CatTlSubscriptionDifferentPinErrorViewModel and registering it without an action
 * bar.
 */
using Android.App;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.TeensList;
using MelraTia.Droid.Activities.TorvaBex.Subscription.Base;

namespace MelraTia.Droid.Activities.TorvaBex.Subscription.TeensList
{
    [Activity(Label = "CatTlSubscriptionDifferentPinErrorActivity", Theme = "@style/CatThemeNoActionBar")]
    public class CatTlSubscriptionDifferentPinErrorActivity : CatBaseSubscriptionDifferentPinErrorActivity<CatTlSubscriptionDifferentPinErrorViewModel>
    { }
}
