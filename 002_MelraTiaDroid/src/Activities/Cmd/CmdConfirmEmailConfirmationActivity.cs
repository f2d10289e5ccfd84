/*
 * Binds the shared email confirmation screen to CmdConfirmEmailViewModel, and all behaviour comes
 * from CmdBaseEmailConfirmationActivity.
 */
using Android.App;
using MelraTia.Core.ViewModels.Cmd.CmdEmail;
using MelraTia.Droid.Activities.Cmd.Base;

namespace MelraTia.Droid.Activities.Cmd
{
    [Activity(Label = "CmdConfirmEmailConfirmationActivity",
          Theme = "@style/CmdThemeNoActionBar")]
    public class CmdConfirmEmailConfirmationActivity : CmdBaseEmailConfirmationActivity<CmdConfirmEmailViewModel>
    {
    }
}
