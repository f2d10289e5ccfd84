/*
 * Binds the shared virtual-card operations screen to CardsVCOperationsViewModel; the empty
 * constructor adds nothing to the base class.
 */
using Android.App;
using MelraTia.Core.ViewModels.Cards.VirtualCards.VCOperations;

namespace MelraTia.Droid.Activities.Cards.VirtualCards.VCOperations
{
    [Activity(Label = "CardsVCOperationsActivity", Theme = "@style/CmdThemeNoActionBar")]
	public class CardsVCOperationsActivity : BaseVCOperationsActivity<CardsVCOperationsViewModel>
	{
		public CardsVCOperationsActivity()
		{}
	}
}
