using Android.App;
using MelraTia.Core.ViewModels.Cards.VirtualCards.VCOperations;
using MelraTia.Droid.Activities.Cards.VirtualCards.VCOperations;

namespace MelraTia.Droid.Activities.CardWallet
{
    /// <summary>
    /// Binds the shared operations screen to CwVCOperationsViewModel.
    /// </summary>
    [Activity(Label = "CwVCOperationsActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CwVCOperationsActivity : BaseVCOperationsActivity<CwVCOperationsViewModel>
    {
    }
}
