/*
 * Registers a no-action-bar screen for the teens-list subscription-management flow; the
 * password-error base supplies every behaviour, and the generic argument selects the view model it
 * binds to.
 */
using Android.App;
using MelraTia.Droid.Activities.TorvaBex.PinChange.Base;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.TeensList.SubscriptionManagement;

namespace MelraTia.Droid.Activities.TorvaBex.PinChange.TeensList.SubscriptionManagement
{
    [Activity(Label = "CatTlSubscriptionManagementPinChangePasswordErrorActivity", Theme = "@style/CatThemeNoActionBar")]
    public class CatTlSubscriptionManagementPinChangePasswordErrorActivity : CatBasePinChangePasswordErrorActivity<CatTlSubscriptionManagementPinChangePasswordErrorViewModel>
    {
    }
}
