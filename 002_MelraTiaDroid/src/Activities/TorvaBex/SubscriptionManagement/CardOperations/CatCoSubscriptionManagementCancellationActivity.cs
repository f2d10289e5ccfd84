/*
 * Registers a concrete Android activity, with a label and a no-action-bar theme, that closes the
 * generic cancellation screen over the card-operations cancellation view model.
 */
using Android.App;
using MelraTia.Core.ViewModels.TorvaBex.SubscriptionManagement.CardOperations;
using MelraTia.Droid.Activities.TorvaBex.SubscriptionManagement.Base;

namespace MelraTia.Droid.Activities.TorvaBex.SubscriptionManagement.CardOperations
{
    [Activity(Label = "CatCoSubscriptionManagementCancellationActivity", Theme = "@style/CatThemeNoActionBar")]
    public class CatCoSubscriptionManagementCancellationActivity : CatBaseSubscriptionManagementCancellationActivity<CatCoSubscriptionManagementCancellationViewModel>
    {
    }
}
