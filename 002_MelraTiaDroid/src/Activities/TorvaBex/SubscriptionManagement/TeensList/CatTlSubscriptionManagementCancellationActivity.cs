/*
 * Registers a concrete Android activity, with a label and a no-action-bar theme, that closes the
 * generic cancellation screen over the teens-list view model.
 */
using Android.App;
using MelraTia.Core.ViewModels.TorvaBex.SubscriptionManagement.TeensList;
using MelraTia.Droid.Activities.TorvaBex.SubscriptionManagement.Base;

namespace MelraTia.Droid.Activities.TorvaBex.SubscriptionManagement.TeensList
{
    [Activity(Label = "CatTlSubscriptionManagementCancellationActivity", Theme = "@style/CatThemeNoActionBar")]
    public class CatTlSubscriptionManagementCancellationActivity : CatBaseSubscriptionManagementCancellationActivity<CatTlSubscriptionManagementCancellationViewModel>
    {
    }
}
