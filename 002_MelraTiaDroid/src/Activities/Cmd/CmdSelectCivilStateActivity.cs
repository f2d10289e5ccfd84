/*
 * Declares a picker screen on the shared user-info picker base, bound to
 * CmdACCivilStatusPickerViewModel, with no behaviour of its own.
 */
using Android.App;
using MelraTia.Core.ViewModels.Cmd.AccountCreation.ACUserInfoPicker;

namespace MelraTia.Droid.Activities.Cmd
{
    [Activity(Label = "CmdSelectCivilStateActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CmdSelectCivilStateActivity : CmdBaseUserInfoPickActivity<CmdACCivilStatusPickerViewModel>
    {
    }
}
