/*
 * Registers a no-action-bar Android screen for the card-operations subscription-management flow;
 * the generic password-error base supplies all behaviour, and the generic argument only selects
 * which view model it binds to.
 */
using Android.App;
using MelraTia.Droid.Activities.TorvaBex.PinChange.Base;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.CardOperations.SubscriptionManagement;

namespace MelraTia.Droid.Activities.TorvaBex.PinChange.CardOperations.SubscriptionManagement
{
    [Activity(Label = "CatCoSubscriptionManagementPinChangePasswordErrorActivity", Theme = "@style/CatThemeNoActionBar")]
    public class CatCoSubscriptionManagementPinChangePasswordErrorActivity : CatBasePinChangePasswordErrorActivity<CatCoSubscriptionManagementPinChangePasswordErrorViewModel>
    {
    }
}
