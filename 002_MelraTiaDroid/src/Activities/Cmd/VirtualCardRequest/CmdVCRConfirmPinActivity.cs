/*
 * Pin confirmation screen for the virtual card request. The back key only asks the view model to
 * navigate back, and base back handling is skipped.
 */
using Android.App;
using AlriTo.Core.ViewModel;
using MelraTia.Core.ViewModels.Cmd.VirtualCardRequest.CmdVCRPin;

namespace MelraTia.Droid.Activities.Cmd.VirtualCardRequest
{
    [Activity(Label = "CmdVCRConfirmPinActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CmdVCRConfirmPinActivity : CmdVCRBasePinActivity<CmdVCRConfirmPinViewModel>
    {
        public override void OnBackPressed()
        {
            ViewModel.NavigateBack();
        }
    }
}
