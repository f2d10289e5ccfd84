/*
 * A four-digit PIN confirmation screen for the account-creation activity. One EditText receives
 * the typed digits, and four ImageViews act as the visible PIN boxes. Each text change runs
 * HandleNextFocusPin, which restyles the boxes by digit count and copies the newest digit into the
 * matching PinComponent slot; at four digits it checks ViewModel.IsValid, clearing the entry if it
 * fails, and hides the keyboard. ResetPin empties both the EditText and the slots, and runs on
 * pause, on box tap, on back and after each continue attempt, so a partial PIN is dropped at each
 * of those points. The back-button handler is attached to the host activity in BindClicks and
 * detached in OnDestroyView.
 */
using Android.OS;
using Android.Support.Constraints;
using Android.Text;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.Cmd.AccountCreation;
using MelraTia.Droid.Fragments.Cmd.Base;
using MelraTia.Droid.Helpers;
using MelraTia.Droid.Activities.Cmd;

namespace MelraTia.Droid.Fragments.Cmd.AccountCreation
{
    public class CmdACConfirmPinFragment : BaseCmdFragment<CmdACConfirmPinViewModel>
    {
        /// <summary>
        /// Host activity, cast in OnCreate and used for the window input mode, the keyboard helpers
        /// and the shared back button; only OnCreate guards it with a null-conditional.
        /// </summary>
        CmdAccountCreationActivity _act;

        ConstraintLayout _outsideLayout;
        TextView _descriptionTv;
        /// <summary>
        /// Holds the whole PIN text; the four ImageViews below only show progress and forward taps.
        /// </summary>
        EditText _setPinConfirmMainEt;
        Button _continueButton;
        ImageView _editConfirmPin1;
        ImageView _editConfirmPin2;
        ImageView _editConfirmPin3;
        ImageView _editConfirmPin4;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _act = Activity as CmdAccountCreationActivity;
            // AdjustPan pans the window so the focused field stays visible above the soft keyboard
            // instead of resizing the layout.
            _act?.Window.SetSoftInputMode(SoftInput.AdjustPan);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _rootView = inflater.Inflate(Resource.Layout.activity_cmd_accont_creation_step_setp_confirm_pin, container, false) as ViewGroup;
            base.OnCreateView(inflater, container, savedInstanceState);
            return _rootView;
        }

        public override void OnResume()
        {
            base.OnResume();
            // The mode is reapplied on every resume, then PinClicked clears any old entry and
            // opens the keyboard on the PIN field.
            _act.Window.SetSoftInputMode(SoftInput.AdjustPan);
            PinClicked();
        }

        public override void OnPause()
        {
            base.OnPause();
            // Clearing on pause means digits typed before leaving the screen are gone when it
            // returns.
            ResetPin();
        }

        public override void DefineViewComponents()
        {
            base.DefineViewComponents();
            _descriptionTv = _rootView.FindViewById<Android.Support.V7.Widget.AppCompatTextView>(Resource.Id.tvSetPINTip);
            _editConfirmPin1 = _rootView.FindViewById<ImageView>(Resource.Id.ivPin1);
            _editConfirmPin2 = _rootView.FindViewById<ImageView>(Resource.Id.ivPin2);
            _editConfirmPin3 = _rootView.FindViewById<ImageView>(Resource.Id.ivPin3);
            _editConfirmPin4 = _rootView.FindViewById<ImageView>(Resource.Id.ivPin4);
            _setPinConfirmMainEt = _rootView.FindViewById<EditText>(Resource.Id.edConfirmPIN);
            _continueButton = _rootView.FindViewById<Button>(Resource.Id.btNext);
            _outsideLayout = _rootView.FindViewById<ConstraintLayout>(Resource.Id.layoutOutside);
            _continueButton.Text = ViewModel.CmdPINButtonText;
            // Continue starts dimmed at 0.4 and disabled; HandleNextFocusPin enables it only when
            // the field holds exactly four characters.
            _continueButton.Alpha = 0.4f;
            _continueButton.Enabled = false;
            HtmlHelper.JustifyText(_descriptionTv);
            _descriptionTv.Text = ViewModel.CmdPINSubtitleText;
            _descriptionTv.Append(" ");
            // The subtitle is built as plain text, a space, then the bold part appended as a span.
            _descriptionTv.Append(SpannableStringHelper.SetLabelAsBold(ViewModel.CmdPINSubtitleBoldText));
        }

        public override void BindClicks()
        {
            _editConfirmPin1.Click += (sender, args) => { PinClicked(); };
            _editConfirmPin2.Click += (sender, args) => { PinClicked(); };
            _editConfirmPin3.Click += (sender, args) => { PinClicked(); };
            _editConfirmPin4.Click += (sender, args) => { PinClicked(); };
            _continueButton.Click += (sender, args) => { ContinueClick(); };

            _outsideLayout.Click += (sender, args) => { _act.HideKeyboardForEditText(_act, _setPinConfirmMainEt); };

            // A named method rather than a lambda, so the same delegate can be removed from the
            // activity's button in OnDestroyView.
            _act._backButton1.Click += BackButton1Click;

            // Programmatic changes also fire this, including ResetPin setting empty text, so
            // HandleNextFocusPin re-enters during a reset.
            _setPinConfirmMainEt.TextChanged += (sender, args) =>
            {
                HandleNextFocusPin();
            };

            // The keyboard action key behaves like Continue; ContinueClick ignores it below four
            // digits.
            _setPinConfirmMainEt.EditorAction += (sender, args) =>
            {
                ContinueClick();
            };
        }


        /// <summary>
        ///     Method to go to the next Ptv editText field (pin rectangle)
        /// </summary>
        void HandleNextFocusPin()
        {
            // For the empty field, box 1 gets cmd_bottom_rectangle_underline as the box awaiting
            // input and box 2 gets cmd_sms_code_underline; the length branches below follow the
            // same pattern one box further on.
            if (string.IsNullOrWhiteSpace(_setPinConfirmMainEt.Text))
            {
                _editConfirmPin1.SetBackgroundResource(Resource.Drawable.cmd_bottom_rectangle_underline);
                _editConfirmPin2.SetBackgroundResource(Resource.Drawable.cmd_sms_code_underline);
            }

            // Only one branch matches, and it copies just the newest character: typing 7 then 3
            // gives length 2, so '3' goes into Pin2 while Pin1 keeps '7' from the previous call.
            if (_setPinConfirmMainEt.Length() == 1)
            {
                _editConfirmPin1.SetBackgroundResource(Resource.Drawable.cmd_sms_code_underline);
                _editConfirmPin2.SetBackgroundResource(Resource.Drawable.cmd_bottom_rectangle_underline);
                _editConfirmPin3.SetBackgroundResource(Resource.Drawable.cmd_sms_code_underline);
                ViewModel.PinComponent.Pin1.InputValue = _setPinConfirmMainEt.Text.Substring(0, 1);
            }
            if (_setPinConfirmMainEt.Length() == 2)
            {
                _editConfirmPin2.SetBackgroundResource(Resource.Drawable.cmd_sms_code_underline);
                _editConfirmPin3.SetBackgroundResource(Resource.Drawable.cmd_bottom_rectangle_underline);
                _editConfirmPin4.SetBackgroundResource(Resource.Drawable.cmd_sms_code_underline);
                ViewModel.PinComponent.Pin2.InputValue = _setPinConfirmMainEt.Text.Substring(1, 1);
            }
            if (_setPinConfirmMainEt.Length() == 3)
            {
                _editConfirmPin3.SetBackgroundResource(Resource.Drawable.cmd_sms_code_underline);
                _editConfirmPin4.SetBackgroundResource(Resource.Drawable.cmd_bottom_rectangle_underline);
                ViewModel.PinComponent.Pin3.InputValue = _setPinConfirmMainEt.Text.Substring(2, 1);
            }
            if (_setPinConfirmMainEt.Length() == 4)
            {
                _editConfirmPin4.SetBackgroundResource(Resource.Drawable.cmd_sms_code_underline);
                ViewModel.PinComponent.Pin4.InputValue = _setPinConfirmMainEt.Text.Substring(3, 1);

                // On rejection, ResetPin empties the text, which re-enters this method with length
                // 0; back here, the keyboard is still hidden and the checks below see length 0.
                if (!ViewModel.IsValid())
                {
                    ResetPin();
                }

                _act.HideKeyboardForView(_act);
            }

            // Enabled only at exactly four characters; after a rejected PIN the length is 0, so
            // Continue stays disabled and dimmed.
            _continueButton.Enabled = _setPinConfirmMainEt.Length() == 4;
            _continueButton.Alpha = _setPinConfirmMainEt.Length() == 4
                ? (float)1
                : 0.4f;
        }

        /// <summary>
        ///     Handle when pin fields are clicked.
        /// </summary>
        void PinClicked()
        {
            // Reset first, then restyle for empty text so box 1 shows as the next input, then
            // focus the field and show the keyboard.
            ResetPin();
            HandleNextFocusPin();
            _setPinConfirmMainEt.RequestFocus();
            _act.ShowKeyboardForEditText(_act, _setPinConfirmMainEt);
        }

        /// <summary>
        ///     Method to Hide the pin and return to the initialized or edit text state.
        /// </summary>
        void ResetPin()
        {
            _setPinConfirmMainEt.Text = string.Empty;
            // The four slots are cleared only when PinComponent.InputValue is non-null.
            if (ViewModel.PinComponent.InputValue != null)
            {
                ViewModel.PinComponent.Pin1.InputValue = null;
                ViewModel.PinComponent.Pin2.InputValue = null;
                ViewModel.PinComponent.Pin3.InputValue = null;
                ViewModel.PinComponent.Pin4.InputValue = null;
            }
            // These run after the TextChanged handler fired by clearing the text, so the rounded
            // style overrides the underline that handler set.
            _editConfirmPin1.SetBackgroundResource(Resource.Drawable.cmd_rounded_rectangle);
            _editConfirmPin2.SetBackgroundResource(Resource.Drawable.cmd_rounded_rectangle);
            _editConfirmPin3.SetBackgroundResource(Resource.Drawable.cmd_rounded_rectangle);
            _editConfirmPin4.SetBackgroundResource(Resource.Drawable.cmd_rounded_rectangle);
        }

        void ContinueClick()
        {
            // Fewer than four characters, for example from the keyboard action key, does nothing.
            if (_setPinConfirmMainEt.Length() < 4) return;

            if (ViewModel.IsValid())
            {
               // Not awaited, so ResetPin below runs right away whether or not the PIN was valid.
               ViewModel.NavigateNextAsync();
            }

            ResetPin();
        }

        public override void OnDestroyView()
        {
            // Detaching stops the activity's shared back button from calling into this fragment
            // after its view is gone.
            _act._backButton1.Click -= BackButton1Click;
            base.OnDestroyView();
        }

        private void BackButton1Click(object sender, System.EventArgs e)
        {
            ResetPin();
            // Passes the activity's current page to the activity view model's subtitle update,
            // then refreshes the activity's content.
            _act.ViewModel.UpdateSubtitle((int)_act._currentPage);
            _act.UpdateContent();
            _act.HideKeyboardForView(_act);
        }

        public override void UpdateContent()
        {
            //Don't do anything. It is called MainViewModel PropertyChanged everytime.
        }
    }
}
