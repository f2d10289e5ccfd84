/*
 * Declares two PIN screens, one for setting and one for confirming a PIN, that take all their
 * behaviour from the generic base activity and differ only in their view model.
 */
using Android.App;
using MelraTia.Core.ViewModels.Cmd.AccountCreation.ACVCPin;
using MelraTia.Droid.Activities.Cmd.Base;

namespace MelraTia.Droid.Activities.Cmd
{

    [Activity(Label = "CmdACVCSetPinActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CmdACVCSetPinActivity : CmdBaseACVCPinActivity<CmdACVCSetPinViewModel>
    {
    }

    [Activity(Label = "CmdACVCConfirmPinActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CmdACVCConfirmPinActivity : CmdBaseACVCPinActivity<CmdACVCConfirmPinViewModel>
    {
    }
}
