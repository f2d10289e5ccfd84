/*
 * Fills a welcome screen with the user's name, registration number, IBAN, instructions and contact
 * line, all taken from the view model. Several labels are built by appending plain and bold
 * segments in a fixed order. Tapping the phone line starts a call through the device service, and
 * the two buttons hand off to the view model's login and ads navigation. Whenever window focus
 * changes, the main constraint layout gets an elevation shadow, but only if the scroll content is
 * taller than the scroll view can show.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using MelraTia.App;
using MelraTia.Core.ViewModels.Base;
using MelraTia.Core.ViewModels.Cmd;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Helpers;
using Android.Support.V7.Widget;
using Android.Support.Constraints;

namespace MelraTia.Droid.Activities.Cmd
{
    [Activity(Label = "CmdWelcomeToCaActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CmdWelcomeToCaActivity : CmdBaseActivity<CmdWelcomeToCAViewModel>
    {
        private TextView _welcomeMessage;
        private TextView _welcomeMessageBold;
        private TextView _welcomeMessageVirtualCard;
        private TextView _acessionMessage;
        private TextView _acessionNumber;
        private TextView _ibanMessage;
        private TextView _ibanNumber;
        private TextView _instructions1Message;
        private TextView _instructions2Message;
        private TextView _contactUsLabel;
        private TextView _contactUsPhoneLine;
        private Button _goToCaButton;
        private Button _closeSessionButton;
        private ScrollView _scrollView;
        private ConstraintLayout _scrollMainConstraint;

        #region BaseActivity implementation
        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.cmd_welcome_to_ca);
            base.OnCreate(savedInstanceState);

            OverridePendingTransition(Resource.Animation.right_in_left_out_animation,
                 Resource.Animation.hold);
        }

        public override void DefineViewComponents()
        {
            _welcomeMessage = FindViewById<TextView>(Resource.Id.welcome_message);
            _welcomeMessageBold = FindViewById<TextView>(Resource.Id.welcome_message_bold);
            _welcomeMessageVirtualCard = FindViewById<TextView>(Resource.Id.welcome_message_virtual_card);
            _acessionMessage = FindViewById<TextView>(Resource.Id.acession_message);
            _acessionNumber = FindViewById<TextView>(Resource.Id.acession_number);
            _ibanMessage = FindViewById<TextView>(Resource.Id.iban_message);
            _ibanNumber = FindViewById<TextView>(Resource.Id.iban_number);
            _instructions1Message = FindViewById<TextView>(Resource.Id.instructions_1_message);
            _instructions2Message = FindViewById<TextView>(Resource.Id.second_instructions_message);
            _contactUsLabel = FindViewById<TextView>(Resource.Id.contact_us_label);
            _contactUsPhoneLine = FindViewById<TextView>(Resource.Id.contact_us_phone_line);
            _goToCaButton = FindViewById<Button>(Resource.Id.ca_button);
            _closeSessionButton = FindViewById<Button>(Resource.Id.close_session_button);
            _scrollView = FindViewById<ScrollView>(Resource.Id.scroll_content);
            _scrollMainConstraint = FindViewById<ConstraintLayout>(Resource.Id.cmd_welcometoca_main_constraint);

            SetupView();
        }

        private void SetupView()
        {
            // The user name is set first and the message is appended after it with surrounding
            // spaces; the bold part of this message lives in its own view.
            _welcomeMessage.Text = ViewModel.UserName;
            _welcomeMessage.Append(" " + ViewModel.CmdWelcomeMessage1 + " ");
            _welcomeMessageBold.Text = ViewModel.CmdWelcomeMessage1Bold;
            _welcomeMessageVirtualCard.Text = ViewModel.CmdWelComeVirtualCardAvailableMessage;
            // Append keeps the text already set, and the leading space separates the bold span
            // from the plain text before it.
            _welcomeMessageVirtualCard.Append(SpannableStringHelper.SetLabelAsBold(" " + ViewModel.CmdWelComeVirtualCardAvailableMessageBold));
            _acessionMessage.Text = ViewModel.CmdWelcomeUserRegistrationLabel;
            _acessionNumber.Text = ViewModel.RegistrationNumber;
            _ibanMessage.Text = ViewModel.CmdWelcomeUserIBANMessage;
            _ibanNumber.Text = ViewModel.IBAN;
            _instructions1Message.Text = ViewModel.CmdWelcomeUserInstructions1Message1;
            // The resulting order is: first plain message, a space, the bold part, then a comma
            // and the second plain message.
            _instructions1Message.Append(SpannableStringHelper.SetLabelAsBold(" " + ViewModel.CmdWelcomeUserInstructions1Message1Bold));
            _instructions1Message.Append(", " + ViewModel.CmdWelcomeUserInstructions1Message2);
            _instructions2Message.Text = ViewModel.CmdWelcomeUserInstructions2Message1;
            _instructions2Message.Append(SpannableStringHelper.SetLabelAsBold(" " + ViewModel.CmdWelcomeUserInstructions2Message1Bold + " "));
            _contactUsLabel.Text = ViewModel.CmdWelcomeUserContactUsLabel;
            _contactUsPhoneLine.Text = ViewModel.CmdWelcomeUserContactUsPhone;

            // DoPhoneCall receives an empty first argument and the view model's PhoneNumber, not
            // the displayed CmdWelcomeUserContactUsPhone text.
            _contactUsPhoneLine.Click += (sender, args) =>
            {
                (ViewModel as FennoVikBaseViewModel).DeviceService.DoPhoneCall(string.Empty, ViewModel.PhoneNumber);
            };

            _goToCaButton.Text = ViewModel.CmdWelcomeUserOpenCAText;
            _goToCaButton.Click += (sender, args) =>
            {
                ViewModel.GoToLogin();
            };

            _closeSessionButton.Text = ViewModel.CmdWelcomeUserCloseSessionText;
            _closeSessionButton.Click += (sender, args) =>
            {
                ViewModel.GoToAds();
            };
        }

        public override void UpdateContent()
        {
        }

        #endregion

        /// <summary>
        /// Example: with a scroll view height of 800, content of 900 and paddings of 16 each, 800
        /// &lt; 932 holds, so the elevation is 5; with content of 700, 800 &lt; 732 fails and the
        /// elevation is 0.
        /// </summary>
        public override void OnWindowFocusChanged(bool hasFocus)
        {
            base.OnWindowFocusChanged(hasFocus);

            // Looked up on every focus change instead of being cached in a field.
            var scrollMainContent = FindViewById<ConstraintLayout>(Resource.Id.scroll_main_constraint);
            var runShadow = (_scrollView.Height < scrollMainContent.Height + _scrollView.PaddingTop + _scrollView.PaddingBottom);
            _scrollMainConstraint.Elevation = runShadow ? 5 : 0;
        }
    }
}
