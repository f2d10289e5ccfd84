/*
 * Drives a four-digit PIN entry screen. One text field holds the typed digits, and four image
 * views act as display boxes whose backgrounds show which positions are filled and which comes
 * next. Every text change repaints the boxes and enables continue only at exactly four characters.
 * Continue splits the digits into the view model's four pin inputs, asks it to navigate on, and
 * clears the entry. Tapping any box restarts entry from the first position. All handlers rely on
 * the view fields that DefineViewComponents assigns.
 */
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Support.Constraints;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using MelraTia.Core.ViewModels.Cmd.AccountCreation.Base;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Helpers;

namespace MelraTia.Droid.Activities.Cmd.Base
{
    /// <summary>
    /// Generic over the view model so the same PIN screen serves any CmdACVCBasePinViewModel; the
    /// type must also have a public parameterless constructor.
    /// </summary>
    [Activity(Label = "CmdBaseACVCPinActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CmdBaseACVCPinActivity<T> : CmdBaseActivity<T>
        where T : CmdACVCBasePinViewModel, new()
    {
        private Button _cancelButton;
        private Button _continueButton;
        private Button _backButton;
        private AppCompatTextView _title;
        private TextView _subTitle;
        private TextView _description;
        private ConstraintLayout _constraintLayoutfrag;
        /// <summary>
        /// This field holds the PIN on its own; the four image views below never hold digits and
        /// only reflect this field's length.
        /// </summary>
        private EditText _editPinText;
        private ImageView _editSetPin1;
        private ImageView _editSetPin2;
        private ImageView _editSetPin3;
        private ImageView _editSetPin4;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // FindViewById only finds views once a content view is set, so the layout goes in
            // before base.OnCreate and any view lookup made during it.
            SetContentView(Resource.Layout.CmdBaseACVCPinLayout);
            base.OnCreate(savedInstanceState);
            OverridePendingTransition(Resource.Animation.slide_in_left, Resource.Animation.fadeout);
            // AdjustResize makes the window resize when the soft keyboard appears instead of being
            // covered by it.
            Window.SetSoftInputMode(SoftInput.AdjustResize);
        }

        public override void DefineViewComponents()
        {
            _cancelButton = FindViewById<Button>(Resource.Id.cmdPINCancelButton);
            _title = FindViewById<AppCompatTextView>(Resource.Id.cmdButtonText);
            _subTitle = FindViewById<TextView>(Resource.Id.cmdPINSubtitleButton);
            _description = FindViewById<TextView>(Resource.Id.cmdPINDescriptionButton);
            _editPinText = FindViewById<EditText>(Resource.Id.editPinText);
            _continueButton = FindViewById<Button>(Resource.Id.cmdPINContinueButton);
            _backButton = FindViewById<Button>(Resource.Id.back_button);
            _constraintLayoutfrag = FindViewById<ConstraintLayout>(Resource.Id.generateCmdConstraintLayout);
            _editSetPin1 = FindViewById<ImageView>(Resource.Id.cmdPINEditSetPIN1);
            _editSetPin2 = FindViewById<ImageView>(Resource.Id.cmdPINEditSetPIN2);
            _editSetPin3 = FindViewById<ImageView>(Resource.Id.cmdPINEditSetPIN3);
            _editSetPin4 = FindViewById<ImageView>(Resource.Id.cmdPINEditSetPIN4);
            // Starts disabled and dimmed to 0.4 because the field starts empty; HandleNextFocusPin
            // is what later flips both together.
            _continueButton.Alpha = 0.4f;
            _continueButton.Enabled = false;
            SetupView();
        }

        public override void UpdateContent()
        {
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Applied on every resume, so visibility follows HasBackButton even if it changed
            // while the activity was paused.
            _backButton.Visibility = ViewModel.HasBackButton ? ViewStates.Visible : ViewStates.Gone;
        }

        private void SetupView()
        {
            _cancelButton.Text = ViewModel.CancelButtonText;
            _title.Text = ViewModel.Title;
            _subTitle.Text = ViewModel.SubtitleText;
            _description.Text = ViewModel.CmdPINSubtitleText;
            // The description is plain text, then a space, then the bold part appended as a
            // spannable, so both render in one TextView.
            _description.Append(" ");
            _description.Append(SpannableStringHelper.SetLabelAsBold(ViewModel.CmdPINSubtitleBoldText));
            _continueButton.Text = ViewModel.CmdPINButtonText;

            if (ViewModel.HasBackButton)
            {
                _backButton.Visibility = ViewStates.Visible;
                Animation alphaAnimation = AnimationUtils.LoadAnimation(this, Resource.Animation.fade);
                FindViewById<Button>(Resource.Id.back_button).StartAnimation(alphaAnimation);
            }

            // Every box uses the same handler, so tapping any position clears the whole PIN rather
            // than editing that one digit.
            _editSetPin1.Click += (sender, args) => PinClicked();
            _editSetPin2.Click += (sender, args) => PinClicked();
            _editSetPin3.Click += (sender, args) => PinClicked();
            _editSetPin4.Click += (sender, args) => PinClicked();
            _editPinText.EditorAction += (sender, args) => ContinueClick();
            _continueButton.Click += (sender, args) => ContinueClick();
            _cancelButton.Click += (sender, args) => ViewModel.CancelAccountCreation();
            _backButton.Click += (sender, args) =>
            {
                HideKeyboardForEditText(this, _editPinText);
                ViewModel.NavigateBack();
            };

            // Tapping an empty area of the layout dismisses the keyboard.
            _constraintLayoutfrag.Click += (sender, args) => HideKeyboardForEditText(this, _editPinText);
            _editPinText.EditorAction += (sender, args) => ContinueClick();
            // TextChanged also fires when ResetPin empties the field, so the boxes are repainted
            // for typed and programmatic changes alike.
            _editPinText.TextChanged += (sender, args) => HandleNextFocusPin();
        }

        /// <summary>
        /// Order matters: ResetPin leaves all four boxes plain, then HandleNextFocusPin sees an
        /// empty field and borders box 1 as the current slot, and only then do the field and
        /// keyboard get focus.
        /// </summary>
        private void PinClicked()
        {
            ResetPin();
            HandleNextFocusPin();
            _editPinText.RequestFocus();
            ShowKeyboardForEditText(this, _editPinText);
        }

        private void ResetPin()
        {
            _editPinText.Text = string.Empty;
            _editSetPin1.SetBackgroundResource(Resource.Drawable.pin_shape_outline);
            _editSetPin2.SetBackgroundResource(Resource.Drawable.pin_shape_outline);
            _editSetPin3.SetBackgroundResource(Resource.Drawable.pin_shape_outline);
            _editSetPin4.SetBackgroundResource(Resource.Drawable.pin_shape_outline);
        }

        /// <summary>
        /// Paints only the boxes around the cursor, because each keystroke calls this once and
        /// earlier boxes keep their filled look. Example: the second digit gives length 2, so box 2
        /// becomes filled, box 3 becomes the bordered next slot and box 4 stays plain, while box 1
        /// keeps the look it got at length 1.
        /// </summary>
        private void HandleNextFocusPin()
        {
            if (string.IsNullOrWhiteSpace(_editPinText.Text))
            {
                _editSetPin1.SetBackgroundResource(Resource.Drawable.pin_shape_outline_bordered);
                _editSetPin2.SetBackgroundResource(Resource.Drawable.pin_shape_outline);
            }

            // Also covers deleting back from two digits to one: box 2 returns to bordered-empty
            // and box 3 to plain.
            if (_editPinText.Length() == 1)
            {
                _editSetPin1.SetBackgroundResource(Resource.Drawable.pin_shape_filled_bordered);
                _editSetPin2.SetBackgroundResource(Resource.Drawable.pin_shape_outline_bordered);
                _editSetPin3.SetBackgroundResource(Resource.Drawable.pin_shape_outline);
            }

            if (_editPinText.Length() == 2)
            {
                _editSetPin2.SetBackgroundResource(Resource.Drawable.pin_shape_filled_bordered);
                _editSetPin3.SetBackgroundResource(Resource.Drawable.pin_shape_outline_bordered);
                _editSetPin4.SetBackgroundResource(Resource.Drawable.pin_shape_outline);
            }

            if (_editPinText.Length() == 3)
            {
                _editSetPin3.SetBackgroundResource(Resource.Drawable.pin_shape_filled_bordered);
                _editSetPin4.SetBackgroundResource(Resource.Drawable.pin_shape_outline_bordered);
            }

            if (_editPinText.Length() == 4)
            {
                _editSetPin4.SetBackgroundResource(Resource.Drawable.pin_shape_filled_bordered);
            }

            // Continue is usable only at exactly four characters; any other length leaves it
            // disabled and dimmed to 0.4.
            _continueButton.Enabled = _editPinText.Length() == 4;
            _continueButton.Alpha = _editPinText.Length() == 4 ? 1f : 0.4f;
        }

        private void ContinueClick()
        {
            // The editor action reaches this method even while the button is disabled, so short
            // input is rejected here too.
            if (_editPinText.Length() < 4)
            {
                return;
            }

            // Each Substring takes one character by index, so only the first four characters reach
            // the view model; for example, "1234" sets Pin1 to Pin4 to "1", "2", "3" and "4".
            ViewModel.PinComponent.Pin1.InputValue = _editPinText.Text.Substring(0, 1);
            ViewModel.PinComponent.Pin2.InputValue = _editPinText.Text.Substring(1, 1);
            ViewModel.PinComponent.Pin3.InputValue = _editPinText.Text.Substring(2, 1);
            ViewModel.PinComponent.Pin4.InputValue = _editPinText.Text.Substring(3, 1);
            ViewModel.NavigateNextAsync();
            // Emptying the field fires TextChanged, which disables continue again; ResetPin then
            // returns every box to the plain outline.
            ResetPin();
        }

        public override void Finish()
        {
            // The custom exit transition is set right after base.Finish, replacing the default
            // close animation.
            base.Finish();
            OverridePendingTransition(Resource.Animation.slide_out_left, Resource.Animation.fadein);
        }
    }
}
