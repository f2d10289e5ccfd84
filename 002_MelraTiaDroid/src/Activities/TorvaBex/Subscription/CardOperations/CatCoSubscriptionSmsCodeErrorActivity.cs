/*
 * Registers the card-operations SMS code error screen, which inherits all behaviour from the
 * shared subscription SMS code error activity bound to its card-operations view model.
 */
using Android.App;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.CardOperations;
using MelraTia.Droid.Activities.TorvaBex.Subscription.Base;

namespace MelraTia.Droid.Activities.TorvaBex.Subscription.CardOperations
{
    [Activity(Label = "CatCoSubscriptionSmsCodeErrorActivity", Theme = "@style/CatThemeNoActionBar")]
    public class CatCoSubscriptionSmsCodeErrorActivity : CatBaseSubscriptionSmsCodeErrorActivity<CatCoSubscriptionSmsCodeErrorViewModel>
    { }
}
