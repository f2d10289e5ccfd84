/*
 * Another SMS-sent success activity with no members of its own. It binds the shared base to the
 * same CatCoSubscriptionSmsSentSuccessViewModel and is registered without an action bar.
 */
using Android.App;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.CardOperations;
using MelraTia.Droid.Activities.TorvaBex.Base;
using MelraTia.Droid.Activities.TorvaBex.Subscription.Base;

namespace MelraTia.Droid.Activities.TorvaBex.Subscription.CardOperations
{
    [Activity(Label = "CatCoSubscriptionProcessActivity", Theme = "@style/CatThemeNoActionBar")]
    public class CatTlSubscriptionSmsSentSuccessActivity : CatBaseSubscriptionSmsSentSuccessActivity<CatCoSubscriptionSmsSentSuccessViewModel>
    { }
}
