/*
 * Base error screen. It shows the view model's message and button, and either hides the contact
 * info or builds a plain-and-bold contact text. In the second case it adds a tappable direct line
 * that places a phone call through the view model's device service.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using MelraTia.Core.ViewModels.Cmd.Base;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Helpers;

namespace MelraTia.Droid.Activities.Cmd.Base
{
    [Activity(Label = "CmdBaseErrorActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CmdBaseErrorActivity<T> : CmdBaseActivity<T>
        where T : CmdBaseErrorViewModel, new()
    {
        private TextView _errorMessage;
        private TextView _errorContactMessage;
        private TextView _directLine;
        private Button _continueButton;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.CMDBaseErrorLayout);
            base.OnCreate(savedInstanceState);
            OverridePendingTransition(Resource.Animation.slide_in_left, Resource.Animation.fadeout);
        }

        public override void DefineViewComponents()
        {
            _errorMessage = FindViewById<TextView>(Resource.Id.error_code_message);
            _errorContactMessage = FindViewById<TextView>(Resource.Id.error_code_contact);
            _directLine = FindViewById<TextView>(Resource.Id.direct_line);
            _continueButton = FindViewById<Button>(Resource.Id.error_exit_button);
            SetupView();
        }

        private void SetupView()
        {
            _errorMessage.Text = ViewModel.Message;
            _continueButton.Text = ViewModel.ButtonText;

            _continueButton.Click += (sender, args) => ViewModel.NavigateNext();

            SetupUI();
        }

        private void SetupUI()
        {
            if (ViewModel.ShouldHideInfo)
            {
                // Invisible rather than Gone, so the hidden views still take their layout space.
                _errorContactMessage.Visibility = Android.Views.ViewStates.Invisible;
                _directLine.Visibility = Android.Views.ViewStates.Invisible;
            }
            else
            {
                // Example: Info1Text "A", InfoTextBold "B" and Info2Text "C" produce "A B C " with
                // only " B" in bold.
                _errorContactMessage.Text = ViewModel.Info1Text;
                _errorContactMessage.Append(SpannableStringHelper.SetLabelAsBold(" " + ViewModel.InfoTextBold));
                _errorContactMessage.Append(" " + ViewModel.Info2Text + " ");

                _directLine.Text = ViewModel.InfoButtonText;

                // Passes the label and phone number, read from the view model at tap time, to
                // DoPhoneCall.
                _directLine.Click += (sender, args) => ViewModel.DeviceService.DoPhoneCall(ViewModel.InfoButtonText, ViewModel.PhoneNumber);
            }
        }

        public override void UpdateContent()
        {
        }
    }
}
