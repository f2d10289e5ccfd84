/*
 * Contact screen in error mode: it does not match the help type, so the error icon and message
 * show.
 */
using Android.App;
using MelraTia.Core.ViewModels.Cmd;
using MelraTia.Droid.Activities.Cmd.Base;

namespace MelraTia.Droid.Activities.Cmd.ContactUser
{
    [Activity(Label = "CmdContactUserErrorActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CmdContactUserErrorActivity : CmdBaseContactUserActivity<CmdContactUserErrorViewModel>
    {
    }
}
