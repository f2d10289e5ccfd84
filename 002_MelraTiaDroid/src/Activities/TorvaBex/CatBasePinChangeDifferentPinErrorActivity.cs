/*
 * Error screen for a PIN change where the two entered PINs differ: after the base error activity
 * sets up its views, the title, info text and continue-button label are filled from the view
 * model.
 */
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using MelraTia.Core.ViewModels.TorvaBex.Base;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;
using MelraTia.Droid.Activities.TorvaBex.Base;

namespace MelraTia.Droid.Activities.TorvaBex
{
    public class CatBasePinChangeDifferentPinErrorActivity<T> : CatBaseErrorActivity<T>
        where T : CatBasePinChangeDifferentPinErrorViewModel, new()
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
