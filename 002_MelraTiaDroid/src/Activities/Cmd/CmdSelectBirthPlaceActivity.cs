/*
 * Declares a picker screen on the shared user-info picker base, bound to
 * CmdACNationalityPickerViewModel, with no behaviour of its own.
 */
using Android.App;
using MelraTia.Core.ViewModels.Cmd.AccountCreation.ACUserInfoPicker;

namespace MelraTia.Droid.Activities.Cmd
{
    [Activity(Label = "CmdSelectBirthPlaceActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CmdSelectBirthPlaceActivity : CmdBaseUserInfoPickActivity<CmdACNationalityPickerViewModel>
    {
    }
}
