/*
 * Authentication error screen: layout, texts and navigation all come from CwBaseErrorActivity
 * bound to CwAuthenticationErrorViewModel.
 */
using Android.App;
using MelraTia.Core.ViewModels.CardWallet.CwError;
using MelraTia.Droid.Activities.CardWallet.Base;

namespace MelraTia.Droid.Activities.CardWallet
{
    [Activity(Label = "CwAuthenticationErrorActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CwAuthenticationErrorActivity : CwBaseErrorActivity<CwAuthenticationErrorViewModel>
    {
    }
}
