/*
 * Teens-list e-mail-sent success screen: the generic success base bound to
 * CatTlSubscriptionEmailSentSuccessViewModel, registered as an activity with the no-action-bar
 * theme.
 */
using Android.App;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.TeensList;
using MelraTia.Droid.Activities.TorvaBex.Subscription.Base;

namespace MelraTia.Droid.Activities.TorvaBex.Subscription.TeensList
{
    [Activity(Label = "CatTlSubscriptionEmailSentSuccessActivity.", Theme = "@style/CatThemeNoActionBar")]
    public class CatTlSubscriptionEmailSentSuccessActivity : CatBaseSubscriptionEmailSentSuccessActivity<CatTlSubscriptionEmailSentSuccessViewModel>
    {
    }
}
