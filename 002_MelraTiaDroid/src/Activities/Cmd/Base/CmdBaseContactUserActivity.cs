/*
 * Base screen that asks for a phone prefix and number. Both text fields feed the view model on
 * each change, and the view model's IsButtonEnabled decides whether send is usable. Send copies
 * the fields again and awaits SendContactAsync. One layout serves two modes: OnResume checks the
 * current activity's type. Depending on the result, it shows either a help title, or an error icon
 * and message with the prompt moved below that message.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.Constraints;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.Cmd.Base;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Activities.Cmd.ContactUser;
using System;

namespace MelraTia.Droid.Activities.Cmd.Base
{
    [Activity(Label = "CmdBaseContactUserActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CmdBaseContactUserActivity<T> : CmdBaseActivity<T>
        where T : CmdBaseContactUserViewModel, new()
    {
        private ImageView _errorIcon;
        private TextView _errorMessage;
        private TextView _needHelpTitle;
        private TextView _insertNumberTv;
        private TextView _procedureInfoTv;
        private TextView _privacyInfoLink;
        private EditText _indicatorEt;
        private EditText _phoneNumber;
        private Button _sendPhoneNumberButton;
        private Button _cancelButton;
        private ConstraintLayout _mainLayout;
        /// <summary>
        /// Captured once in BindClicks, so the link opened later is the URL the view model held at
        /// binding time.
        /// </summary>
        private string _urlLink;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // FindViewById only finds views once the layout is set, so it goes in before
            // base.OnCreate.
            SetContentView(Resource.Layout.CmdBaseContactUserLayout);
            base.OnCreate(savedInstanceState);
            OverridePendingTransition(Resource.Animation.slide_in_left, Resource.Animation.fadeout);
        }

        public override void DefineViewComponents()
        {
            _mainLayout = FindViewById<ConstraintLayout>(Resource.Id.error_constraint_layout);
            _errorIcon = FindViewById<ImageView>(Resource.Id.error_code_icon);
            _errorMessage = FindViewById<TextView>(Resource.Id.error_code_message);
            _needHelpTitle = FindViewById<TextView>(Resource.Id.need_help_title);
            _insertNumberTv = FindViewById<TextView>(Resource.Id.ask_contact_user_tv);
            _procedureInfoTv = FindViewById<TextView>(Resource.Id.contact_procedure_information);
            _privacyInfoLink = FindViewById<TextView>(Resource.Id.cmd_contact_privacy_information_link);
            _indicatorEt = FindViewById<EditText>(Resource.Id.prefixEt);
            _phoneNumber = FindViewById<EditText>(Resource.Id.ask_contact_user_et);
            _sendPhoneNumberButton = FindViewById<Button>(Resource.Id.error_send_phone_btn);
            _cancelButton = FindViewById<Button>(Resource.Id.error_cancel_btn);
            SetupView();
        }

        private void SetupView()
        {
            _errorMessage.Text = ViewModel.ErrorMessage;
            _needHelpTitle.Text = ViewModel.NeedHelpTitle;
            _insertNumberTv.Text = ViewModel.AskUserContactLabel;
            _procedureInfoTv.Text = ViewModel.ContactProcedureInformationLabel;
            _privacyInfoLink.Text = ViewModel.CmdContactPrivacyInformationTextLink;
            // Assigning UnderlineText replaces the view's paint flags with underline alone.
            _privacyInfoLink.PaintFlags = PaintFlags.UnderlineText;
            _sendPhoneNumberButton.Text = ViewModel.SendContactTextButton;
            _cancelButton.Text = ViewModel.CancelContactTextButton;

            // The prefix is seeded before the handlers are attached, so on first setup this value
            // does not trigger HandleButton.
            _indicatorEt.Text = ViewModel.DefaultIndicator;
            // Removing before adding keeps exactly one subscription per field even if SetupView
            // runs more than once.
            _indicatorEt.TextChanged -= HandleButton;
            _indicatorEt.TextChanged += HandleButton;
            _phoneNumber.TextChanged -= HandleButton;
            _phoneNumber.TextChanged += HandleButton;

            BindClicks();
        }

        private void HandleButton(object sender, Android.Text.TextChangedEventArgs e)
        {
            // Both fields are pushed to the view model before IsButtonEnabled is asked, since that
            // method takes no arguments and judges the view model's own state.
            ViewModel.UserIndicator = _indicatorEt.Text;
            ViewModel.UserPhoneNumber = _phoneNumber.Text;
            _sendPhoneNumberButton.Enabled = ViewModel.IsButtonEnabled();
            _sendPhoneNumberButton.Alpha = ViewModel.IsButtonEnabled() ? 1f : 0.4f;
        }

        private void BindClicks()
        {
            _mainLayout.Click += (object sender, EventArgs e) => HideKeyboardForView(this);

            _urlLink = ViewModel.UrlLink;
            _privacyInfoLink.Click += (object sender, EventArgs e) =>
            {
                // The link is not opened directly. An action that opens the URL in a viewing app
                // is stored as TextClickAction, then the privacy alert is opened, and the URL
                // opens only when that action is invoked.
                ViewModel.TextClickAction = () =>
                {
                    var uri = Android.Net.Uri.Parse(_urlLink);
                    var intent = new Intent(Intent.ActionView, uri);
                    StartActivity(intent);
                };

                ViewModel.OpenCmdPrivacyPolicyAlert();
            };

            _sendPhoneNumberButton.Click += async (object sender, EventArgs e) =>
            {
                // The fields are copied again, so the text on screen at tap time is what gets
                // sent.
                ViewModel.UserIndicator = _indicatorEt.Text;
                ViewModel.UserPhoneNumber = _phoneNumber.Text;
                await ViewModel.SendContactAsync();
            };

            _cancelButton.Click += (object sender, EventArgs e) => { ViewModel.CancelProcess(); };
        }

        public override void UpdateContent()
        {
        }

        protected override void OnResume()
        {
            base.OnResume();
            // For the contact-user type only the help title shows; any other current activity
            // shows the error icon and message instead.
            if (TalbeRaApplication.Instance.CurrentActivity.GetType() == typeof(CmdContactUserActivity))
            {
                _errorIcon.Visibility = ViewStates.Gone;
                _errorMessage.Visibility = ViewStates.Gone;
                _needHelpTitle.Visibility = ViewStates.Visible;
            }
            else
            {
                _errorIcon.Visibility = ViewStates.Visible;
                _errorMessage.Visibility = ViewStates.Visible;
                _needHelpTitle.Visibility = ViewStates.Gone;

                View contactConstraintUser = FindViewById(Resource.Id.error_constraint_layout);
                // Clones the layout's constraints and pins the prompt's top to the error message's
                // bottom with a margin of 10. Applying them back places the prompt under the now
                // visible message.
                var set = new ConstraintSet();
                set.Clone(contactConstraintUser as ConstraintLayout);
                set.Connect(Resource.Id.ask_contact_user_tv, ConstraintSet.Top, Resource.Id.error_code_message, ConstraintSet.Bottom, 10);
                set.ApplyTo(contactConstraintUser as ConstraintLayout);
            }
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            // The view model's cancel runs after the default back handling.
            ViewModel.CancelProcess();
        }
    }
}
