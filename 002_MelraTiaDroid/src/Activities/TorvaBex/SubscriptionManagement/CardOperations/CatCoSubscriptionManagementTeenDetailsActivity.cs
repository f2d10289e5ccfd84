/*
 * Registers a concrete Android activity, with a label and a no-action-bar theme, that closes the
 * generic teen-details screen over the card-operations view model.
 */
using Android.App;
using MelraTia.Core.ViewModels.TorvaBex.SubscriptionManagement.CardOperations;
using MelraTia.Droid.Activities.TorvaBex.SubscriptionManagement.Base;

namespace MelraTia.Droid.Activities.TorvaBex.SubscriptionManagement.CardOperations
{
    [Activity(Label = "CatCoSubscriptionManagementTeenDetailsActivity", Theme = "@style/CatThemeNoActionBar")]
    public class CatCoSubscriptionManagementTeenDetailsActivity : CatBaseSubscriptionManagementTeenDetailsActivity<CatCoSubscriptionManagementTeenDetailsViewModel>
    {
    }
}
