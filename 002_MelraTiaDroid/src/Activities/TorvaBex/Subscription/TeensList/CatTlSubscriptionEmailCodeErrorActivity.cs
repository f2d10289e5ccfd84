/*
 * Registers the teens-list e-mail code error screen; its behaviour comes entirely from the shared
 * base, bound here to CatTlSubscriptionEmailCodeErrorViewModel.
 */
using Android.App;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.TeensList;
using MelraTia.Droid.Activities.TorvaBex.Subscription.Base;

namespace MelraTia.Droid.Activities.TorvaBex.Subscription.TeensList
{
    [Activity(Label = "CatTlSubscriptionEmailCodeErrorActivity.", Theme = "@style/CatThemeNoActionBar")]
    public class CatTlSubscriptionEmailCodeErrorActivity : CatBaseSubscriptionEmailCodeErrorActivity<CatTlSubscriptionEmailCodeErrorViewModel>
    { }
}
