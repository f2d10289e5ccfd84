/*
 * Registers a no-action-bar Android screen for the card-operations subscription-management flow
 * whose behaviour comes entirely from the generic different-PIN error base, typed to its own view
 * model.
 */
using Android.App;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.CardOperations.SubscriptionManagement;

namespace MelraTia.Droid.Activities.TorvaBex.PinChange.CardOperations.SubscriptionManagement
{
    [Activity(Label = "CatCoSubscriptionManagementPinChangeDifferentPinErrorActivity", Theme = "@style/CatThemeNoActionBar")]
    public class CatCoSubscriptionManagementPinChangeDifferentPinErrorActivity : CatBasePinChangeDifferentPinErrorActivity<CatCoSubscriptionManagementPinChangeDifferentPinErrorViewModel>
    {
    }
}
