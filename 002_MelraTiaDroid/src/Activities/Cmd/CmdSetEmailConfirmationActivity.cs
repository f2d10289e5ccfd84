/*
 * Email confirmation screen for setting an email; it reuses the shared email confirmation activity
 * with the set-email view model and adds nothing else.
 */
using Android.App;
using MelraTia.Core.ViewModels.Cmd.CmdEmail;
using MelraTia.Droid.Activities.Cmd.Base;

namespace MelraTia.Droid.Activities.Cmd
{
    [Activity(Label = "CmdSetEmailConfirmationActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CmdSetEmailConfirmationActivity : CmdBaseEmailConfirmationActivity<CmdSetEmailViewModel>
    {
        public CmdSetEmailConfirmationActivity() : base()
        {
        }
    }
}
