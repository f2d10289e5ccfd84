/*
 * Confirm-PIN step of the card-wallet flow on the virtual-card-request PIN screen; back goes
 * through the view model instead of finishing the activity.
 */
using Android.App;
using MelraTia.Core.ViewModels.CardWallet.CwPin;
using MelraTia.Droid.Activities.Cmd.VirtualCardRequest;

namespace MelraTia.Droid.Activities.CardWallet
{
    [Activity(Label = "CwSetConfirmPinActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CwSetConfirmPinActivity : CmdVCRBasePinActivity<CwSetConfirmPinViewModel>
    {
        public override void OnBackPressed()
        {
            ViewModel.NavigateBack();
        }
    }
}
