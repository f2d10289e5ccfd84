/*
 * Hosts VCPinChangeConfirmViewModel on the shared CmdVCRBasePinActivity screen. Back skips the
 * base handling and goes through ViewModel.NavigateBack instead.
 */
using Android.App;
using MelraTia.Core.ViewModels.Cards.VirtualCards.ChangePin;
using MelraTia.Droid.Activities.Cmd.VirtualCardRequest;

namespace MelraTia.Droid.Activities.Cards.VirtualCards.ChangePin
{
    [Activity(Label = "VCPinChangeConfirmActivity", Theme = "@style/CmdThemeNoActionBar")]
	public class VCPinChangeConfirmActivity : CmdVCRBasePinActivity<VCPinChangeConfirmViewModel>
	{
		public override void OnBackPressed()
		{
			ViewModel.NavigateBack();
		}
	}
}
