/*
 * Declares a picker screen on the shared user-info picker base, bound to
 * CmdACCountryPickerViewModel, adding nothing.
 */
using Android.App;
using MelraTia.Core.ViewModels.Cmd.AccountCreation.ACUserInfoPicker;

namespace MelraTia.Droid.Activities.Cmd
{
    [Activity(Label = "CmdSelectCountryActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CmdSelectCountryActivity : CmdBaseUserInfoPickActivity<CmdACCountryPickerViewModel>
    {
    }
}
