/*
 * Registers a no-action-bar screen for the teens-list subscription-management flow that takes all
 * its behaviour from the different-PIN error base, bound to its own view model.
 */
using Android.App;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.TeensList.SubscriptionManagement;

namespace MelraTia.Droid.Activities.TorvaBex.PinChange.TeensList.SubscriptionManagement
{
    [Activity(Label = "CatTlSubscriptionManagementPinChangeDifferentPinErrorActivity", Theme = "@style/CatThemeNoActionBar")]
    public class CatTlSubscriptionManagementPinChangeDifferentPinErrorActivity : CatBasePinChangeDifferentPinErrorActivity<CatTlSubscriptionManagementPinChangeDifferentPinErrorViewModel>
    {
    }
}
