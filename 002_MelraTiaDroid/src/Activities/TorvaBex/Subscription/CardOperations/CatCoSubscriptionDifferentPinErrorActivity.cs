/*
 * Card-operations version of the different-PIN error screen: registers an activity with the
 * no-action-bar theme that binds the base to CatCoSubscriptionDifferentPinErrorViewModel.
 */
using Android.App;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.CardOperations;
using MelraTia.Droid.Activities.TorvaBex.Subscription.Base;

namespace MelraTia.Droid.Activities.TorvaBex.Subscription.CardOperations
{
    [Activity(Label = "CatCoSubscriptionDifferentPinErrorActivity.", Theme = "@style/CatThemeNoActionBar")]
    public class CatCoSubscriptionDifferentPinErrorActivity : CatBaseSubscriptionDifferentPinErrorActivity<CatCoSubscriptionDifferentPinErrorViewModel>
    { }
}
