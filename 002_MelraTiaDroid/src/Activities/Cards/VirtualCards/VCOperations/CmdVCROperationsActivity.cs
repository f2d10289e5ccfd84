/*
 * Binds the shared virtual-card operations screen to CmdVCROperationsViewModel; the empty
 * constructor adds nothing to the base class.
 */
using Android.App;
using MelraTia.Core.ViewModels.Cards.VirtualCards.VCOperations;

namespace MelraTia.Droid.Activities.Cards.VirtualCards.VCOperations
{
    [Activity(Label = "CmdVCROperationsActivity", Theme = "@style/CmdThemeNoActionBar")]
	public class CmdVCROperationsActivity : BaseVCOperationsActivity<CmdVCROperationsViewModel>
	{
		public CmdVCROperationsActivity()
		{
		}
	}
}
