/*
 * Base screen for a six-position PIN, with each digit in its own EditText. A PasswordBuilderHelper
 * built on every resume drives input across the six fields and calls PerformConfirmation, which
 * enables the inherited Continue button. Continue copies the six fields' text into
 * ViewModel.PinComponent Pin1 to Pin6 in order, then asks the view model to navigate. A separate
 * field looked up as catCi1 shows the view model's placeholder text; it takes focus when an empty
 * or dummy-filled position loses focus. A focus button clears all positions and forces the soft
 * keyboard open for the first one.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.Core.ViewModels.Base;
using MelraTia.Core.ViewModels.TorvaBex.Base;
using MelraTia.Droid.Helpers;
using MelraTia.Droid.Utils;
using System.Threading.Tasks;

namespace MelraTia.Droid.Fragments.TorvaBex.Base
{
    public class BasePINCatFragment<T> : BaseCatFragment<T> where T : CatBasePinViewModel, new()
    {
        private Android.Support.V4.App.FragmentActivity _act;
        private Android.Support.Constraints.ConstraintLayout _catPinFragment;

        public TextView PinTitle;
        public TextView PinInfo;
        public EditText EditTextPin1;
        public EditText EditTextPin2;
        public EditText EditTextPin3;
        public EditText EditTextPin4;
        public EditText EditTextPin5;
        public EditText EditTextPin6;
        private EditText _editTextPin;
        private RelativeLayout _relativeLayoutPin;
        private Button _buttonFocusPin;

        private PasswordBuilderHelper _passwordBuilderHelper;
        private bool _isDefinePinPositionEvents;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _act = this.Activity;
        }

        public override void OnAttach(Activity activity)
        {
            base.OnAttach(activity);
            if (_isDefinePinPositionEvents)
                return;

            _isDefinePinPositionEvents = true;
        }

        public override void OnResume()
        {
            // Called before base.OnResume and on each resume, so a new helper replaces the
            // previous one; it needs the six fields already found by DefineViewComponents.
            DefinePinPositionEvents();
            base.OnResume();
            (_act as IShowKeyboardActivity).ShowKeyboardForEditText(_act, EditTextPin1, null);
        }

        public override void OnPause()
        {
            base.OnPause();
            _editTextPin.ClearFocus();
            (_act as IShowKeyboardActivity).HideKeyboardForEditText(_act, EditTextPin1);
        }

        public override void OnStop()
        {
            base.OnStop();
            _editTextPin.ClearFocus();
            (_act as IShowKeyboardActivity).HideKeyboard(_editTextPin);
        }

        private void DefinePinPositionEvents()
        {
            _relativeLayoutPin = _rootView.FindViewById<RelativeLayout>(Resource.Id.relativeLayoutPin);

            var editTextPin = new[] { EditTextPin1, EditTextPin2, EditTextPin3, EditTextPin4, EditTextPin5, EditTextPin6 };

            // Tablet flag from the application's device-width check, passed through to the helper.
            bool isTablet = TalbeRaApplication.Instance.DeviceWidthBiggerWidthThan600;

            // Array order sets position order for the helper: EditTextPin1 is position one and
            // EditTextPin6 is position six.
            _passwordBuilderHelper = new PasswordBuilderHelper(editTextPin, _act as IShowKeyboardActivity, _relativeLayoutPin, async () => await PerformConfirmation(), isTablet);
        }

        /// <summary>
        /// Callback handed to the helper. The button change is posted with RunOnUiThread, so it
        /// reaches the views on the UI thread whatever thread invokes the callback. The keyboard
        /// for the first field is then hidden.
        /// </summary>
        private async Task PerformConfirmation()
        {
            Activity.RunOnUiThread(() =>
            {
                ContinueButton.Enabled = true;
                ContinueButton.Alpha = 1f;
            });

            (_act as IShowKeyboardActivity).HideKeyboardForEditText(_act, EditTextPin1);
        }

        #region OnCreateView and Components Definitions

        public override View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {

            // _rootView is set before the base call because DefineViewComponents looks up every
            // view through it.
            _rootView = inflater.Inflate(Resource.Layout.TorvaBexPinLayout, container, false) as ViewGroup;

            base.OnCreateView(inflater, container, savedInstanceState);

            return _rootView;
        }

        public override void DefineViewComponents()
        {
            base.DefineViewComponents();

            _catPinFragment = _rootView.FindViewById<Android.Support.Constraints.ConstraintLayout>(Resource.Id.constraintPinFragment);

            PinTitle = _rootView.FindViewById<TextView>(Resource.Id.catPinTitle);
            PinInfo = _rootView.FindViewById<TextView>(Resource.Id.catPinInfoText);
            _editTextPin = _rootView.FindViewById<EditText>(Resource.Id.catCi1);

            EditTextPin1 = _rootView.FindViewById<EditText>(Resource.Id.catPin1);
            EditTextPin2 = _rootView.FindViewById<EditText>(Resource.Id.catPin2);
            EditTextPin3 = _rootView.FindViewById<EditText>(Resource.Id.catPin3);
            EditTextPin4 = _rootView.FindViewById<EditText>(Resource.Id.catPin4);
            EditTextPin5 = _rootView.FindViewById<EditText>(Resource.Id.catPin5);
            EditTextPin6 = _rootView.FindViewById<EditText>(Resource.Id.catPin6);

            _relativeLayoutPin = _rootView.FindViewById<RelativeLayout>(Resource.Id.relativeLayoutPin);
            _buttonFocusPin = _rootView.FindViewById<Button>(Resource.Id.focusPinButton);

            // The placeholder comes from the view model, so ViewModel must already be available
            // when views are defined.
            _editTextPin.Text = ViewModel.PlaceholderText;
        }

        public override void BindClicks()
        {

            _catPinFragment.Click += delegate
            {
            };

            // Restarts entry: the helper clears every position and focuses the first. The window
            // is then asked for a visible soft input, and the input method manager is forced to
            // show the keyboard for EditTextPin1.
            _buttonFocusPin.Click += delegate
            {

                _passwordBuilderHelper.ClearInputAndSetFocusOnFirstPosition();
                this.Activity.Window.SetSoftInputMode(SoftInput.StateVisible);
                (this.Activity.GetSystemService(Context.InputMethodService) as Android.Views.InputMethods.InputMethodManager).ShowSoftInput(EditTextPin1, Android.Views.InputMethods.ShowFlags.Forced);
            };

            // All six fields share HideKeyboardPin, so focus-loss handling is the same for every
            // position.
            EditTextPin1.FocusChange += (object sender, View.FocusChangeEventArgs args) =>
            {
                HideKeyboardPin(args, EditTextPin1);
            };
            EditTextPin2.FocusChange += (object sender, View.FocusChangeEventArgs args) =>
            {
                HideKeyboardPin(args, EditTextPin2);
            };
            EditTextPin3.FocusChange += (object sender, View.FocusChangeEventArgs args) =>
            {
                HideKeyboardPin(args, EditTextPin3);
            };
            EditTextPin4.FocusChange += (object sender, View.FocusChangeEventArgs args) =>
            {
                HideKeyboardPin(args, EditTextPin4);
            };
            EditTextPin5.FocusChange += (object sender, View.FocusChangeEventArgs args) =>
            {
                HideKeyboardPin(args, EditTextPin5);
            };
            EditTextPin6.FocusChange += (object sender, View.FocusChangeEventArgs args) =>
            {
                HideKeyboardPin(args, EditTextPin6);
            };

            ContinueButton.Click += delegate
            {
                // Raw field text is copied position by position; an unfilled field passes its
                // empty text or dummy marker through unchanged.
                ViewModel.PinComponent.Pin1.InputValue = EditTextPin1.Text;
                ViewModel.PinComponent.Pin2.InputValue = EditTextPin2.Text;
                ViewModel.PinComponent.Pin3.InputValue = EditTextPin3.Text;
                ViewModel.PinComponent.Pin4.InputValue = EditTextPin4.Text;
                ViewModel.PinComponent.Pin5.InputValue = EditTextPin5.Text;
                ViewModel.PinComponent.Pin6.InputValue = EditTextPin6.Text;

                ViewModel.NavigateNextAsync();
            };
        }

        /// <summary>
        /// Acts only when the field loses focus and holds nothing or the helper's
        /// DUMMY_POSITION_INPUT marker. Focus then goes to the placeholder field, and the keyboard
        /// is hidden for the field that lost focus. A field holding a real digit, such as "4", is
        /// left alone.
        /// </summary>
        public void HideKeyboardPin(View.FocusChangeEventArgs args, EditText editTextToHide)
        {
            if (!args.HasFocus)
            {
                if (string.IsNullOrEmpty(editTextToHide.Text) || editTextToHide.Text == PasswordBuilderHelper.DUMMY_POSITION_INPUT)
                {
                    _editTextPin.RequestFocus();
                    (_act as IShowKeyboardActivity).HideKeyboardForEditText(_act, editTextToHide);
                }
            }
        }


        public override void UpdateContent()
        {
        }

        #endregion OnCreateView and Components Definitions
    }
}
