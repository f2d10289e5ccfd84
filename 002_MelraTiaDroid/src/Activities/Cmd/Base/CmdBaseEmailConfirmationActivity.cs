/*
 * Base screen for a code or email entry step, where a view model of type T supplies the texts,
 * button labels and validation. Each edit copies the field into ViewModel.TextInput and
 * re-evaluates IsValid, which enables Continue and sets its opacity. Continue, or any editor
 * action from the keyboard, goes through ContinueClick. ContinueClick hides the keyboard, calls
 * NavigateNextAsync and clears the field. OnResume either switches the input type or restores the
 * text, depending on HasBackButton. Finish plays the exit slide that mirrors the entry slide from
 * OnCreate.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.Constraints;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using MelraTia.Core.ViewModels.Cmd.Base;
using MelraTia.Droid.Activities.Base;
using MelraTia.App;

namespace MelraTia.Droid.Activities.Cmd.Base
{

    [Activity(Label = "CmdBaseEmailConfirmationActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CmdBaseEmailConfirmationActivity<T> : CmdBaseActivity<T> where T : CmdBaseEmailViewModel, new()
    {
        private Button _cancelButton;
        private Button _continueButton;
        private Button _backButton;
        private AppCompatTextView _title;
        private AppCompatTextView _askNewCode;
        private TextView _subTitle;
        private TextView _description;
        private ConstraintLayout _constraintLayoutfrag;
        private EditText _editEmailText;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The layout goes in before base.OnCreate so the views exist by the time the base
            // class runs.
            SetContentView(Resource.Layout.fragment_cmd_base_email_confirmation);

            base.OnCreate(savedInstanceState);

            this.OverridePendingTransition(Resource.Animation.pull_in_from_right, Resource.Animation.no_animation);
        }

        public override void DefineViewComponents()
        {
            _cancelButton = FindViewById<Button>(Resource.Id.cancelButton);
            _title = FindViewById<AppCompatTextView>(Resource.Id.code_fragment_tvTitle);
            _subTitle = FindViewById<TextView>(Resource.Id.code_fragment_subtitle);
            _description = FindViewById<TextView>(Resource.Id.code_fragment_tvdescription);
            _editEmailText = FindViewById<EditText>(Resource.Id.code_fragment_etPassword);
            _askNewCode = FindViewById<AppCompatTextView>(Resource.Id.code_fragment_ask_new_code);
            _continueButton = FindViewById<Button>(Resource.Id.buttonContinue);
            _backButton = FindViewById<Button>(Resource.Id.buttonBack);
            _constraintLayoutfrag = FindViewById<ConstraintLayout>(Resource.Id.code_fragment_layout);
            SetupView();
        }

        public override void UpdateContent()
        {
            // Setting Text raises TextChanged, which writes the same value back to TextInput and
            // refreshes the Continue state.
            _editEmailText.Text = ViewModel.TextInput;

        }

        protected override void OnResume()
        {
            base.OnResume();


            // With a back button, the field switches to a phone-style keypad and keeps its current
            // text. Without one, the view model's text is restored into the field.
            if (ViewModel.HasBackButton)
            {
                _editEmailText.InputType = InputTypes.ClassPhone;
            }
            else
            {
                _editEmailText.Text = ViewModel.TextInput;
            }

        }

        void SetupView()
        {
            _cancelButton.Text = ViewModel.CancelButtonText;
            _title.Text = ViewModel.Title;
            _subTitle.Text = ViewModel.SubtitleText;
            _description.Text = ViewModel.InfoText;
            _askNewCode.Text = ViewModel.OptionalButtonText;
            _continueButton.Text = ViewModel.ConfirmButtonText;

            _editEmailText.TextChanged += _editEmailText_TextChanged;

            // Continue starts at the state of the current input: enabled at full opacity when
            // IsValid is true, otherwise disabled and dimmed to 40%.
            _continueButton.Enabled = ViewModel.IsValid();
            _continueButton.Alpha = ViewModel.IsValid() ? 1f : .4f;

            if (ViewModel.HasBackButton)
            {

                _backButton.Visibility = ViewStates.Visible;
                Animation animation = AnimationUtils.LoadAnimation(this, Resource.Animation.fade_in);
                FindViewById<Button>(Resource.Id.buttonBack).StartAnimation(animation);
            }

            _continueButton.Click += _continueButton_Click;

            // The cast needs T to be CmdBaseAccountCreationViewModel or a subclass of it; any
            // other T makes a cancel tap throw InvalidCastException.
            _cancelButton.Click += (object sender, EventArgs args) => {
                ((CmdBaseAccountCreationViewModel)ViewModel).CancelAccountCreation();
            };

            _askNewCode.Click += (sender, args) =>
            {
                // The returned task is not awaited, so the handler returns as soon as the request
                // starts.
                ViewModel.OnRequestRedoAsync();
            };

            _backButton.Click += _backButton_Click;

            // Tapping the layout background dismisses the keyboard.
            _constraintLayoutfrag.Click += (object sender, EventArgs args) =>
            {
                HideKeyboardForEditText(this, _editEmailText);
            };

            _editEmailText.EditorAction += _editEmailText_EditorAction;
        }

        /// <summary>
        /// Runs on every edit, so TextInput tracks the field and Continue is enabled or dimmed as
        /// the text becomes valid or invalid.
        /// </summary>
        void _editEmailText_TextChanged(object sender, TextChangedEventArgs args)
        {
            ViewModel.TextInput = _editEmailText.Text;

            _continueButton.Enabled = ViewModel.IsValid();
            _continueButton.Alpha = ViewModel.IsValid() ? 1f : .4f;
        }

        void _continueButton_Click(object sender, EventArgs args)
        {
            ContinueClick();
        }

        void ContinueClick()
        {
            // This check also covers the editor-action path, because the button's Enabled flag
            // only stops taps and not the keyboard action.
            if (!ViewModel.IsValid())
                return;

            HideKeyboardForEditText(this, _editEmailText);
            ViewModel.NavigateNextAsync();
            // Clearing raises TextChanged, which empties TextInput and disables Continue again,
            // leaving both empty for the next visit.
            _editEmailText.Text = string.Empty;

        }

        void _backButton_Click(object sender, EventArgs args)
        {
            HideKeyboardForEditText(this, _editEmailText);

            ViewModel.NavigateBack();
        }

        /// <summary>
        /// Any editor action, such as Done on the soft keyboard, is handled like a Continue tap,
        /// including the validity check.
        /// </summary>
        void _editEmailText_EditorAction(object sender, TextView.EditorActionEventArgs args)
        {
            ContinueClick();
        }

        /// <summary>
        /// The transition is set right after base.Finish, so the slide-out-to-right replaces the
        /// default closing animation.
        /// </summary>
        public override void Finish()
        {
            base.Finish();
            this.OverridePendingTransition(Resource.Animation.no_animation, Resource.Animation.pull_out_to_right);

        }
    }
}
