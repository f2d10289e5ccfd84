/*
 * Registers the card-operations e-mail-sent success screen. All behaviour comes from the generic
 * base, bound here to CatCoSubscriptionEmailSentSuccessViewModel under the no-action-bar theme.
 */
using Android.App;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.CardOperations;
using MelraTia.Droid.Activities.TorvaBex.Base;

namespace MelraTia.Droid.Activities.TorvaBex.Subscription.CardOperations
{
    [Activity(Label = "CatCoSubscriptionEmailSentSuccessActivity.", Theme = "@style/CatThemeNoActionBar")]
    public class CatCoSubscriptionEmailSentSuccessActivity : CatBaseSubscriptionEmailSentSuccessActivity<CatCoSubscriptionEmailSentSuccessViewModel>
    {
    }
}
