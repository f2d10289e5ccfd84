/*
 * PIN-setting step of the virtual card request, bound to its own view model; every back press goes
 * straight to the view model's NavigateBack without calling base.OnBackPressed.
 */
using Android.App;
using Android.Content.PM;
using MelraTia.Core.ViewModels.Cmd.VirtualCardRequest.CmdVCRPin;
using MelraTia.Core.Utils;
using MelraTia.Droid.Activities.CardWallet.Base;

namespace MelraTia.Droid.Activities.Cmd.VirtualCardRequest
{
    [Activity(Label = "CmdVCRSetPinActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CmdVCRSetPinActivity : CmdVCRBasePinActivity<CmdVCRSetPinViewModel>
    {
        public override void OnBackPressed()
        {
            ViewModel.NavigateBack();
        }
    }
}
