/*
 * Registers a no-action-bar success screen for the teens-list subscription-management PIN change,
 * with all behaviour inherited from the success base and typed to its view model.
 */
using Android.App;
using MelraTia.Droid.Activities.TorvaBex.PinChange.Base;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.TeensList.SubscriptionManagement;

namespace MelraTia.Droid.Activities.TorvaBex.PinChange.TeensList.SubscriptionManagement
{
    [Activity(Label = "CatTlSubscriptionManagementPinChangeSuccessActivity", Theme = "@style/CatThemeNoActionBar")]
    public class CatTlSubscriptionManagementPinChangeSuccessActivity : CatBasePinChangeSuccessActivity<CatTlSubscriptionManagementPinChangeSuccessViewModel>
    {
    }
}
