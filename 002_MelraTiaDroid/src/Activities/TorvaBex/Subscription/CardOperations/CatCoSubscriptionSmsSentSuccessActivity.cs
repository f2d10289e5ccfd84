/*
 * Card-operations SMS-sent success screen with no code of its own: the shared subscription
 * SMS-sent success activity bound to CatCoSubscriptionSmsSentSuccessViewModel and shown without an
 * action bar.
 */
using Android.App;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.CardOperations;
using MelraTia.Droid.Activities.TorvaBex.Base;
using MelraTia.Droid.Activities.TorvaBex.Subscription.Base;

namespace MelraTia.Droid.Activities.TorvaBex.Subscription.CardOperations
{
    [Activity(Label = "CatCoSubscriptionProcessActivity", Theme = "@style/CatThemeNoActionBar")]
    public class CatCoSubscriptionSmsSentSuccessActivity : CatBaseSubscriptionSmsSentSuccessActivity<CatCoSubscriptionSmsSentSuccessViewModel>
    { }
}
