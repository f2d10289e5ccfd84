/*
 * Contact screen in help mode: the base OnResume matches this exact type and shows the help title.
 */
using Android.App;
using MelraTia.Core.ViewModels.Cmd;
using MelraTia.Droid.Activities.Cmd.Base;

namespace MelraTia.Droid.Activities.Cmd.ContactUser
{
    [Activity(Label = "CmdContactUserActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CmdContactUserActivity : CmdBaseContactUserActivity<CmdContactUserViewModel>
    {
    }
}
