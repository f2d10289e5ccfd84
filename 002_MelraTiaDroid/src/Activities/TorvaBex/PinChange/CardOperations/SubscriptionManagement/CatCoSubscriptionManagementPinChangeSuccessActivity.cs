/*
 * Success screen for the subscription management PIN change flow, using the CatThemeNoActionBar
 * theme; it only supplies its view model type to the PIN-change success base.
 */
using Android.App;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.CardOperations.SubscriptionManagement;
using MelraTia.Droid.Activities.TorvaBex.PinChange.Base;

namespace MelraTia.Droid.Activities.TorvaBex.PinChange.CardOperations.SubscriptionManagement
{
    [Activity(Label = "CatCoSubscriptionManagementPinChangeSuccessActivity", Theme = "@style/CatThemeNoActionBar")]
    public class CatCoSubscriptionManagementPinChangeSuccessActivity : CatBasePinChangeSuccessActivity<CatCoSubscriptionManagementPinChangeSuccessViewModel>
    {
    }
}
