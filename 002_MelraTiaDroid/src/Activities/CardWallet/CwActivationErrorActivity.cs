/*
 * Activation error screen: layout, texts and navigation all come from CwBaseErrorActivity bound to
 * CwActivationErrorViewModel.
 */
using Android.App;
using MelraTia.Core.ViewModels.CardWallet.CwError;
using MelraTia.Droid.Activities.CardWallet.Base;

namespace MelraTia.Droid.Activities.CardWallet
{
    [Activity(Label = "CwActivationErrorActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CwActivationErrorActivity : CwBaseErrorActivity<CwActivationErrorViewModel>
    {
    }
}
