/*
 * Password step of a PIN change. It fills the inherited password views with text from the view
 * model. Only the input hint depends on a value: TypeOfEditText picks which placeholder the
 * TextInputLayout shows.
 */
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;
using MelraTia.Droid.Activities.TorvaBex.PinChange.Base;
using MelraTia.Droid.Fragments.TorvaBex.Base;

namespace MelraTia.Droid.Fragments.TorvaBex.PinChange.Base
{
    public class CatBasePinChangePasswordFragment<T>: BasePasswordCatFragment<T>
        where T : CatBasePinChangePasswordViewModel, new()
    {
        public override void DefineViewComponents()
        {
            base.DefineViewComponents();
            
            PasswordTitle.Text = ViewModel.PasswordTitle;
            PasswordInfo.Text = ViewModel.PasswordInfo;
            PasswordJokerInfo.Text = ViewModel.JokerInfoText;
            PasswordJokerInfoDynamic.Text = ViewModel.PasswordJokerInfoDynamic;

            // Only the value 1 selects PasswordEditTextPlaceholder. Any other value, for example 0
            // or 2, falls to the else branch and shows PasswordJokerEditTextPlaceholder.
            if (ViewModel.TypeOfEditText == 1)
            {
                PasswordTextInputLayout.Hint = ViewModel.PasswordEditTextPlaceholder;
            }
            else
            {
                PasswordTextInputLayout.Hint = ViewModel.PasswordJokerEditTextPlaceholder;
            }

            ContinueButton.Text = ViewModel.PasswordButtonText;
        }
    }
}
