/*
 * Error screen bound to CmdUnavailableErrorViewModel; all layout and behaviour come from
 * CmdBaseErrorActivity, shown with a theme that has no action bar.
 */
using Android.App;
using MelraTia.Core.ViewModels.Cmd.CmdError;
using MelraTia.Droid.Activities.Cmd.Base;

namespace MelraTia.Droid.Activities.Cmd.CmdError
{
    [Activity(Label = "CmdUnavailableErrorActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class CmdUnavailableErrorActivity : CmdBaseErrorActivity<CmdUnavailableErrorViewModel>
    {
    }
}
