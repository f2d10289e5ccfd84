/*
 * Account-creation step where the user enters a four-digit PIN. Input goes into one EditText, and
 * four ImageViews act as dots that show which digits are filled and which one comes next. Each
 * text change redraws the affected dots and enables continue only at exactly four characters.
 * Continue splits the text into the four inputs of the view model's PinComponent and navigates on.
 * The PIN is cleared on pause, after continue, and when the activity's back button is pressed. The
 * handler on that back button belongs to the activity, so it is attached in BindClicks and
 * detached in OnDestroyView.
 */
using System;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.Cmd.AccountCreation;
using MelraTia.Droid.Activities.Cmd;
using MelraTia.Droid.Helpers;
using MelraTia.Droid.Fragments.Cmd.Base;

namespace MelraTia.Droid.Fragments.Cmd.AccountCreation
{
    public class CmdACSetPinFragment : BaseCmdFragment<CmdACSetPinViewModel>
    {
        CmdAccountCreationActivity _act;
        /// <summary>
        /// Background layout; tapping it hides the keyboard.
        /// </summary>
        Android.Support.Constraints.ConstraintLayout _outsideLayout;
        TextView _subtitleTv, _descriptionTv;
        /// <summary>
        /// Holds the typed digits; the four dot images only show its length.
        /// </summary>
        EditText _setPinMainEt;
        Button _continueButton;
        ImageView _editSetPin1;
        ImageView _editSetPin2;
        ImageView _editSetPin3;
        ImageView _editSetPin4;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _act = Activity as CmdAccountCreationActivity;
            // AdjustPan moves the window instead of resizing it, so the PIN dots stay in place
            // while the keyboard is open.
            _act?.Window.SetSoftInputMode(SoftInput.AdjustPan);
        }


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _rootView = inflater.Inflate(Resource.Layout.fragment_cmd_setpin, container, false) as ViewGroup;
            base.OnCreateView(inflater, container, savedInstanceState);
            return _rootView;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Each resume starts a new, empty entry with focus and keyboard on the PIN field.
            PinClicked();
            // Soft input mode is set again on resume, in case it was changed while the fragment
            // was away.
            _act.Window.SetSoftInputMode(SoftInput.AdjustPan);
        }

        public override void OnPause()
        {
            base.OnPause();
            // Pausing discards the partial PIN, so it is not kept when the user leaves.
            ResetPin();
        }

        public override void DefineViewComponents()
        {
            base.DefineViewComponents();
            _subtitleTv = _rootView.FindViewById<Android.Support.V7.Widget.AppCompatTextView>(Resource.Id.subInformation);
            // Both fields resolve the same view id, so the Append calls below add a space and the
            // bold text after the subtitle just set. Setting Text after them would remove the bold
            // part.
            _descriptionTv = _rootView.FindViewById<Android.Support.V7.Widget.AppCompatTextView>(Resource.Id.subInformation);
            _editSetPin1 = _rootView.FindViewById<ImageView>(Resource.Id.edit_set_Pin1);
            _editSetPin2 = _rootView.FindViewById<ImageView>(Resource.Id.edit_set_Pin2);
            _editSetPin3 = _rootView.FindViewById<ImageView>(Resource.Id.edit_set_Pin3);
            _editSetPin4 = _rootView.FindViewById<ImageView>(Resource.Id.edit_set_Pin4);
            _setPinMainEt = _rootView.FindViewById<EditText>(Resource.Id.set_Pin_Main_et);
            _continueButton = _rootView.FindViewById<Button>(Resource.Id.btn);
            _outsideLayout = _rootView.FindViewById<Android.Support.Constraints.ConstraintLayout>(Resource.Id.ConstraintLayoutfrag);

            _continueButton.Text = ViewModel.CmdPINButtonText;

            // Continue starts disabled at 40% opacity and is enabled only at four digits.
            _continueButton.Alpha = 0.4f;
            _continueButton.Enabled = false;
            _subtitleTv.JustifyText();
            _subtitleTv.Text = ViewModel.CmdPINSubtitleText;
            _descriptionTv.Append(" ");
            _descriptionTv.Append(ViewModel.CmdPINSubtitleBoldText.SetLabelAsBold());
        }

        public override void BindClicks()
        {
            // Tapping any dot restarts entry from the first digit rather than editing that digit.
            _editSetPin1.Click += (sender, args) => { PinClicked(); };
            _editSetPin2.Click += (sender, args) => { PinClicked(); };
            _editSetPin3.Click += (sender, args) => { PinClicked(); };
            _editSetPin4.Click += (sender, args) => { PinClicked(); };
            _setPinMainEt.EditorAction += (sender, args) =>
            {
                // The keyboard's action key goes through the same length check as the continue
                // button.
                ContinueClick();
            };
            _continueButton.Click += (sender, args) => ContinueClick();
            _outsideLayout.Click += (object sender, System.EventArgs args) =>
            {
                _act.HideKeyboardForEditText(_act, _setPinMainEt);
            };
            _act._backButton1.Click += BackButton1Click;
            _setPinMainEt.TextChanged += (sender, args) =>
            {
                HandleNextFocusSetPin();
            };
        }

        public override void OnDestroyView()
        {
            // The back button lives on the activity, which outlives this view, so the handler must
            // be removed to avoid stacked handlers that touch destroyed views.
            _act._backButton1.Click -= BackButton1Click;
            base.OnDestroyView();
        }

        private void BackButton1Click(object sender, EventArgs e)
        {
            ResetPin();
            // The activity recomputes its subtitle for the page it is on before redrawing itself.
            _act.ViewModel.UpdateSubtitle((int)_act._currentPage);
            _act.UpdateContent();
            _act.HideKeyboardForView(_act);
        }

        public override void UpdateContent()
        {
        }

        void HandleNextFocusSetPin()
        {
            // Only the dots next to the current length are redrawn, which fits
            // one-character-at-a-time typing. At length 2, dot 2 is filled, dot 3 is outlined as
            // next and dot 4 is plain; dot 1 keeps its earlier fill. Deleting from 3 to 2 resets
            // dot 4 the same way.
            if (string.IsNullOrWhiteSpace(_setPinMainEt.Text))
            {
                _editSetPin1.SetBackgroundResource(Resource.Drawable.circular_yellow_stroke);
                _editSetPin2.SetBackgroundResource(Resource.Drawable.circular_stroke);
            }
            if (_setPinMainEt.Length() == 1)
            {
                _editSetPin1.SetBackgroundResource(Resource.Drawable.circular_yellow);
                _editSetPin2.SetBackgroundResource(Resource.Drawable.circular_yellow_stroke);
                _editSetPin3.SetBackgroundResource(Resource.Drawable.circular_stroke);
            }
            if (_setPinMainEt.Length() == 2)
            {
                _editSetPin2.SetBackgroundResource(Resource.Drawable.circular_yellow);
                _editSetPin3.SetBackgroundResource(Resource.Drawable.circular_yellow_stroke);
                _editSetPin4.SetBackgroundResource(Resource.Drawable.circular_stroke);
            }
            if (_setPinMainEt.Length() == 3)
            {
                _editSetPin3.SetBackgroundResource(Resource.Drawable.circular_yellow);
                _editSetPin4.SetBackgroundResource(Resource.Drawable.circular_yellow_stroke);
            }
            if (_setPinMainEt.Length() == 4)
            {
                _editSetPin4.SetBackgroundResource(Resource.Drawable.circular_yellow);
                // The keyboard is hidden once the fourth digit is in, leaving continue visible.
                _act.HideKeyboardForView(_act);
            }
            _continueButton.Enabled = _setPinMainEt.Length() == 4;
            _continueButton.Alpha = _setPinMainEt.Length() == 4 ? 1.0f : 0.4f;
        }

        void PinClicked()
        {
            // Clearing the text also raises TextChanged; the explicit call then marks dot 1 as the
            // next digit.
            ResetPin();
            HandleNextFocusSetPin();
            _setPinMainEt.RequestFocus();
            // Focusing alone may not open the keyboard, so it is shown explicitly.
            _act.ShowKeyboardForEditText(_act, _setPinMainEt);
        }

        void ResetPin()
        {
            _setPinMainEt.Text = string.Empty;
            _editSetPin1.SetBackgroundResource(Resource.Drawable.circular_stroke);
            _editSetPin2.SetBackgroundResource(Resource.Drawable.circular_stroke);
            _editSetPin3.SetBackgroundResource(Resource.Drawable.circular_stroke);
            _editSetPin4.SetBackgroundResource(Resource.Drawable.circular_stroke);
        }

        void ContinueClick()
        {
            // Fewer than four characters is ignored, which guards the Substring calls below.
            if (_setPinMainEt.Length() < 4)
                return;
            // Each character goes to its own input: "1234" gives "1", "2", "3", "4"; characters
            // after the fourth are not used.
            ViewModel.PinComponent.Pin1.InputValue = _setPinMainEt.Text.Substring(0, 1);
            ViewModel.PinComponent.Pin2.InputValue = _setPinMainEt.Text.Substring(1, 1);
            ViewModel.PinComponent.Pin3.InputValue = _setPinMainEt.Text.Substring(2, 1);
            ViewModel.PinComponent.Pin4.InputValue = _setPinMainEt.Text.Substring(3, 1);
            ViewModel.NavigateNextAsync();
            // The field is cleared after navigating so the PIN does not stay on screen if the user
            // comes back.
            ResetPin();
        }
    }
}
