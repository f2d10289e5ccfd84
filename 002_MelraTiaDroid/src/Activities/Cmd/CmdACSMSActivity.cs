/*
 * Screen where the user types an SMS code during account creation. Each text change copies the
 * entry into the view model's Password and enables the continue button only while IsValid accepts
 * it, closing the keyboard once it does. Taps are forwarded to the view model: continue navigates
 * on, the code link requests a new code, and cancel abandons account creation. All labels come
 * from view model text properties and are set once in SetupView.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.Constraints;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.Core.ViewModels.Cmd.AccountCreation.ACTextInput;
using MelraTia.Core.ViewModels.Cmd.Base;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Helpers;

namespace MelraTia.Droid.Activities.Cmd
{
    [Activity(Label = "CmdACSMSActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CmdACSMSActivity : CmdBaseActivity<CmdACSMSCodeViewModel>
    {
        private AppCompatTextView _descriptionTv;
        private AppCompatTextView _mainTitle;
        private AppCompatTextView _mainInfo;
        private TextView _askNewSMSCode;
        private TextView _mainSubTitle;

        private ConstraintLayout _bottomLayout;

        private EditText _editSMSText;
        private Button _continueButton;
        private Button _cancelButton;

        #region implemented CmdBaseActivity
        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.cmd_sms_confirmation);
            base.OnCreate(savedInstanceState);

            OverridePendingTransition(
                Resource.Animation.right_in_left_out_animation,
                Resource.Animation.hold);
            // AdjustPan pans the window instead of resizing it when the keyboard opens, which
            // keeps the focused code field visible.
            Window.SetSoftInputMode(SoftInput.AdjustPan);
        }

        public override void DefineViewComponents()
        {
            _mainTitle = FindViewById<AppCompatTextView>(Resource.Id.cmd_ac_sms_main_title);
            _mainSubTitle = FindViewById<TextView>(Resource.Id.cmd_ac_sms_main_subtitle);
            _continueButton = FindViewById<Button>(Resource.Id.CmdacsmsButtonNext);
            _editSMSText =FindViewById<EditText>(Resource.Id.cmd_ac_sms_main_password);
            _askNewSMSCode = FindViewById<TextView>(Resource.Id.CmdacsmsAuthenticationCode);
            _mainInfo = FindViewById<AppCompatTextView>(Resource.Id.cmd_ac_sms_main_text1);
            _descriptionTv = FindViewById<AppCompatTextView>(Resource.Id.cmd_ac_sms_main_text2);
            _bottomLayout = FindViewById<ConstraintLayout>(Resource.Id.cmdacsms_botton_layout);
            _cancelButton = FindViewById<Button>(Resource.Id.CmdClose);
            _editSMSText.TextChanged += HandleSMSChallenge;
            BindClicks();
            SetupView();
        }

        /// <summary>
        /// Runs on every keystroke. While IsValid rejects the text, the button stays at 40% opacity
        /// and cannot be tapped. As soon as it accepts, the button becomes fully opaque and
        /// enabled, and the keyboard closes.
        /// </summary>
        private void HandleSMSChallenge(object sender, TextChangedEventArgs args)
        {
            ViewModel.Password = _editSMSText.Text;
            if (ViewModel.IsValid())
            {
                _continueButton.Alpha = 1;
                _continueButton.Enabled = true;
                HideKeyboardForEditText(this, _editSMSText);
            }
            else
            {
                _continueButton.Alpha = .4f;
                _continueButton.Enabled = false;
            }
        }

        public void BindClicks()
        {
            // The async navigation and code-request calls are not awaited, so the click handlers
            // return immediately.
            _continueButton.Click += (sender, e) => ViewModel.NavigateNextAsync();
            _askNewSMSCode.Click += (sender, e) => ViewModel.RequestAuthenticationCodeAsync();
            // Tapping the bottom layout dismisses the keyboard without changing the entered code.
            _bottomLayout.Click += (sender, e) => HideKeyboardForEditText(this, _editSMSText);
            _cancelButton.Click += (sender, e) => ViewModel.CancelAccountCreation();
        }

        private void SetupView()
        {
            _mainTitle.Text = ViewModel.Title;
            _mainSubTitle.Text = ViewModel.SubtitleText;
            _continueButton.Text = ViewModel.CmdCAOnlinePasswordButtonText;
            _descriptionTv.Text = ViewModel.CmdCAOnlinePasswordInfoText;
            _mainInfo.Text = ViewModel.CmdCAOnlineInfoText;
            _askNewSMSCode.Text = ViewModel.CmdCAOnlinePasswordOptionButtonText;
            _cancelButton.Text = ViewModel.CancelText;
        }

        public override void Finish()
        {
            base.Finish();
            // Also hides the keyboard when the screen closes, using the window token of the SMS
            // field.
            HideKeyboardForEditText(this, _editSMSText);
        }

        /// <summary>
        /// Nothing to refresh here; all content is set once in SetupView.
        /// </summary>
        public override void UpdateContent()
        {

        }

        #endregion
    }
}
