/*
 * Error screen for a process under analysis; it reuses the base error activity with its own view
 * model and no added behaviour.
 */
using Android.App;
using MelraTia.Core.ViewModels.Cmd.CmdError;
using MelraTia.Droid.Activities.Cmd.Base;

namespace MelraTia.Droid.Activities.Cmd.CmdError
{
    [Activity(Label = "CmdProcessUnderAnalysisErrorActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class CmdProcessUnderAnalysisErrorActivity : CmdBaseErrorActivity<CmdProcessUnderAnalysisErrorViewModel>
    {
    }
}
