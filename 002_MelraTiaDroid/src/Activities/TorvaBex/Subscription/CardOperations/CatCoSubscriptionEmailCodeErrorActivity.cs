/*
 * Registers the card-operations e-mail code error screen. It binds the shared subscription e-mail
 * code error activity to its card-operations view model and adds no behaviour of its own.
 */
using Android.App;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.CardOperations;
using MelraTia.Droid.Activities.TorvaBex.Subscription.Base;

namespace MelraTia.Droid.Activities.TorvaBex.Subscription.CardOperations
{
    [Activity(Label = "CatCoSubscriptionEmailCodeErrorActivity.", Theme = "@style/CatThemeNoActionBar")]
    public class CatCoSubscriptionEmailCodeErrorActivity : CatBaseSubscriptionEmailCodeErrorActivity<CatCoSubscriptionEmailCodeErrorViewModel>
    {
    }
}
