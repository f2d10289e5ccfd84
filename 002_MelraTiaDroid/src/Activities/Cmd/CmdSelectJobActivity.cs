/*
 * Profession picker screen that binds the shared user-info picker activity to the profession
 * picker view model and adds no behaviour of its own.
 */
using Android.App;
using MelraTia.Core.ViewModels.Cmd.AccountCreation.ACUserInfoPicker;

namespace MelraTia.Droid.Activities.Cmd
{
    [Activity(Label = "CmdSelectJobActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CmdSelectJobActivity : CmdBaseUserInfoPickActivity<CmdACProfessionPickerViewModel>
    {
        public CmdSelectJobActivity() : base()
        {
        }
    }
}
