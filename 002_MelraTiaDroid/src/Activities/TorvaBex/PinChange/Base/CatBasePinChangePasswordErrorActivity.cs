/*
 * Password-error screen for PIN change. After the base lookup and binding, it assigns title, info
 * and button text again from the narrowed view model type.
 */
using Android.OS;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;
using MelraTia.Droid.Activities.TorvaBex.Base;

namespace MelraTia.Droid.Activities.TorvaBex.PinChange.Base
{
    public class CatBasePinChangePasswordErrorActivity<T> : CatBaseErrorActivity<T> where T : CatBasePinChangePasswordErrorViewModel, new()
    {
        public override void DefineViewComponents()
        {
            base.DefineViewComponents();

            ErrorTitle.Text = ViewModel.ErrorTitle;
            ErrorInfo.Text = ViewModel.ErrorInfo;
            ErrorContinueButton.Text = ViewModel.ErrorContinueButtonText;
        }
    }
}
