/*
 * Error screen for failed creation; it reuses the base error activity unchanged, bound to its own
 * view model.
 */
using Android.App;
using MelraTia.Core.ViewModels.Cmd.CmdError;
using MelraTia.Droid.Activities.Cmd.Base;

namespace MelraTia.Droid.Activities.Cmd.CmdError
{
    [Activity(Label = "CmdCreationFailedErrorActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class CmdCreationFailedErrorActivity : CmdBaseErrorActivity<CmdCreationFailedErrorViewModel>
    {
    }
}
