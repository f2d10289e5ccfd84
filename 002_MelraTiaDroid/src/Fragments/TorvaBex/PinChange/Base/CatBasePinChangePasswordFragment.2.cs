/*
 * Pin change step that collects three password characters in separate position fields. The fields,
 * the activity and their layout are handed to a PasswordBuilderHelper, with DoChallenge as its
 * callback. DoChallenge copies the entries into the view model, hides the keyboard and enables the
 * continue button; a tap on that button then runs the view model's own DoChallenge. A separate
 * field, _editTextPin, takes focus away from the position fields whenever the keyboard has to
 * close.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.Constraints;
using Android.Support.V4.App;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using MelraTia.App;
using MelraTia.Core;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;
using MelraTia.Droid.Fragments.TorvaBex.Base;
using MelraTia.Droid.Helpers;
using MelraTia.Droid.Utils;

namespace MelraTia.Droid.Fragments.TorvaBex.PinChange.Base
{
    public class CatBasePinChangePasswordFragment<T> : BaseCatFragment<T> where T : CatBasePinChangePasswordViewModel, new()
    {
        private FragmentActivity _act;
        private ConstraintLayout _passwordFragment;
        private TextView _passwordPinInfo;

        private EditText _editTextPin1, _editTextPin2, _editTextPin3, _editTextPin;
        private LinearLayout _linearLayoutPinPassword;
        
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The layout goes into _rootView before the base call, since DefineViewComponents and
            // BindClicks work from views found through it.
            _rootView = inflater.Inflate(Resource.Layout.fragment_password_pin_challenge, container, false) as ViewGroup;
            base.OnCreateView(inflater, container, savedInstanceState);
            
            // The host activity must implement IShowKeyboardActivity, because several calls below
            // cast _act to that interface.
            _act = Activity;
            
            DefineChallengePositionEvents();
            
            return _rootView;
        }

        public override void DefineViewComponents()
        {
            _passwordFragment = _rootView.FindViewById<ConstraintLayout>(Resource.Id.passwordFragment);
            _editTextPin = _rootView.FindViewById<EditText>(Resource.Id.editTextPin);
            _passwordPinInfo = _rootView.FindViewById<TextView>(Resource.Id.passwordPinInfoTextView);
            
            _editTextPin1 = _rootView.FindViewById<EditText>(Resource.Id.editTextTeenPin1);
            _editTextPin2 = _rootView.FindViewById<EditText>(Resource.Id.editTextTeenPin2);
            _editTextPin3 = _rootView.FindViewById<EditText>(Resource.Id.editTextTeenPin3);

            _linearLayoutPinPassword = _rootView.FindViewById<LinearLayout>(Resource.Id.linearLayoutPinPassword);
            
            // ContinueButton belongs to the base class. Its label comes from the view model, along
            // with the info text.
            ContinueButton = _rootView.FindViewById<Button>(Resource.Id.continueButton);

            _passwordPinInfo.Text = ViewModel.AuthenticationMessage.Text;
            ContinueButton.Text = ViewModel.CodeContinueButtonText;
        }

        public override void BindClicks()
        {
            // An empty handler makes the layout clickable, so the layout itself consumes taps on
            // its empty areas.
            _passwordFragment.Click += (sender, args) => { return; };

            _editTextPin1.FocusChange += (sender, args) =>
            {
                HideKeyboardPin(args, _editTextPin1);
            };

            _editTextPin2.FocusChange += (sender, args) =>
            {
                HideKeyboardPin(args, _editTextPin2);
            };

            _editTextPin3.FocusChange += (sender, args) =>
            {
                HideKeyboardPin(args, _editTextPin3);
            };

            ContinueButton.Click += ContinueButtonClicked;
        }

        /// <summary>
        /// Copies the three entries into PositionChallenge1 to PositionChallenge3 in field order,
        /// hides the keyboard, and posts the button enabling to the UI thread. It does not submit
        /// anything itself.
        /// </summary>
        private async void DoChallenge()
        {
            ViewModel.PositionChallenge1 = _editTextPin1.Text;
            ViewModel.PositionChallenge2 = _editTextPin2.Text;
            ViewModel.PositionChallenge3 = _editTextPin3.Text;

            ((IShowKeyboardActivity) _act).HideKeyboardForEditText(_act, _editTextPin1);

            _act.RunOnUiThread(() =>
            {
                ContinueButton.Alpha = 1.0f;
                ContinueButton.Enabled = true;
            });
        }

        private void DefineChallengePositionEvents()
        {
            EditText[] weirdPositionFields = new EditText[] { _editTextPin1, _editTextPin2, _editTextPin3 };
            bool isTablet = TalbeRaApplication.Instance.DeviceWidthBiggerWidthThan600;

            var passwordHelper = new PasswordBuilderHelper(weirdPositionFields, _act as IShowKeyboardActivity,
                _linearLayoutPinPassword, new System.Action(() =>
                {
                    DoChallenge();
                }), isTablet);
        }

        /// <summary>
        /// Each resume opens the keyboard on the first position field.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            ((IShowKeyboardActivity)_act).ShowKeyboardForEditText(_act, _editTextPin1);
        }

        /// <summary>
        /// Focusing and then clearing _editTextPin takes focus off the position fields before the
        /// keyboard is hidden. OnStop repeats the same steps.
        /// </summary>
        public override void OnPause()
        {
            base.OnPause();
            _editTextPin.RequestFocus();
            _editTextPin.ClearFocus();
            _act.HideKeyboard(_editTextPin);
        }

        public override void OnStop()
        {
            base.OnStop();
            _editTextPin.RequestFocus();
            _editTextPin.ClearFocus();
            _act.HideKeyboard(_editTextPin);
        }

        /// <summary>
        /// Runs when a position field changes focus. Only the loss of focus is acted on.
        /// </summary>
        public void HideKeyboardPin(View.FocusChangeEventArgs args, EditText editTextToHide)
        {
            if (!args.HasFocus)
            {
                // A field left empty, or holding PasswordBuilderHelper.DUMMY_POSITION_INPUT, sends
                // focus to _editTextPin and hides the keyboard. A field holding any other text
                // keeps the keyboard as it is.
                if ((string.IsNullOrEmpty(editTextToHide.Text)) || (editTextToHide.Text == PasswordBuilderHelper.DUMMY_POSITION_INPUT))
                {
                    _editTextPin.RequestFocus();
                    ((IShowKeyboardActivity)_act).HideKeyboardForEditText(_act, editTextToHide);
                }
            }
        }

        public override void UpdateContent()
        {

        }

        /// <summary>
        /// Submission happens only here, through the view model, and not in the helper callback.
        /// </summary>
        private void ContinueButtonClicked(object sender, System.EventArgs args)
        {
            ViewModel.DoChallenge();
        }
    }
}
