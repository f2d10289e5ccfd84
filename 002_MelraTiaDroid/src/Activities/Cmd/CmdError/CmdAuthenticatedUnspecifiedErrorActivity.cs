/*
 * Error screen bound to CmdAuthenticatedUnspecifiedErrorViewModel; CmdBaseErrorActivity supplies
 * all layout and behaviour, and the theme has no action bar.
 */
using Android.App;
using MelraTia.Core.ViewModels.Cmd.CmdError;
using MelraTia.Droid.Activities.Cmd.Base;

namespace MelraTia.Droid.Activities.Cmd.CmdError
{
    [Activity(Label = "CmdAuthenticatedUnspecifiedErrorActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class CmdAuthenticatedUnspecifiedErrorActivity : CmdBaseErrorActivity<CmdAuthenticatedUnspecifiedErrorViewModel>
    {
    }
}
