/*
 * Hosts VCPinChangeSetViewModel on the shared CmdVCRBasePinActivity screen. Back skips the base
 * handling entirely and is handed to ViewModel.NavigateBack.
 */
using Android.App;
using AlriTo.Core.ViewModel;
using MelraTia.Core.ViewModels.Cards.VirtualCards.ChangePin;
using MelraTia.Droid.Activities.Cmd.VirtualCardRequest;

namespace MelraTia.Droid.Activities.Cards.VirtualCards.ChangePin
{
	[Activity(Label = "VCPinChangeSetActivity", Theme = "@style/CmdThemeNoActionBar")]
	public class VCPinChangeSetActivity : CmdVCRBasePinActivity<VCPinChangeSetViewModel>
	{
		public override void OnBackPressed()
		{
			ViewModel.NavigateBack();
		}
	}
}
