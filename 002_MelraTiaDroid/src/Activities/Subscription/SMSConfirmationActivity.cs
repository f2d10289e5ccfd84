/*
 * Subscription step where the user enters an SMS code and a PIN split across four single-field
 * inputs. OnCreate sets the layout, runs the base setup, copies the "subscriptionID" and
 * "deviceID" intent extras into the view model and wires PIN positioning through
 * PasswordBuilderHelper. The SMS field and the labels are bound in UpdateContent, but the PIN
 * digits reach the view model only in the Continue click handler, which copies every field's text.
 * Restart hides the keyboard and closes the screen. All the PIN fields share one divider, whose
 * height follows focus.
 */
using Android.App;
using Android.OS;
using Android.Widget;

using MelraTia.Core;
using MelraTia.Droid.Utils;

using System;

using static Android.Resource;

namespace MelraTia.Droid.Activities.Subscription
{
    [Activity(Label = "SMSConfirmationActivity")]
    public class SMSConfirmationActivity : BaseViewModelActivity<SMSConfirmationViewModel>
    {
        // Components
        TextView _textViewSubscriptionId;

        TextView _textViewPin;
        TextView _textViewRestartSubscription;
        EditText _editTextSMSCode;
        EditText _editTextPIN1;
        EditText _editTextPIN2;
        EditText _editTextPIN3;
        EditText _editTextPIN4;
        Button _buttonContinue;
        Button _buttonRestartSubscription;
        RelativeLayout _relativeLayoutPin;
        /// <summary>
        /// One divider under the whole PIN row, resized by the focus handler of all four PIN
        /// fields.
        /// </summary>
        Android.Views.View _view_pin_horizontal_line;

        protected override void OnCreate(Bundle bundle)
        {
            SetContentView(Droid.Resource.Layout.Activity_Smsconfirmation);
            base.OnCreate(bundle);
            // The starting intent must carry extras. A null Extras bundle makes the next line
            // throw.
            Bundle bundleExtra = Intent.Extras;
            this.ViewModel.SubscriptionId = (string)bundleExtra.Get("subscriptionID");
            this.ViewModel.DeviceId = (string)bundleExtra.Get("deviceID");
            // Reads the PIN fields and layout stored by DefineViewComponents, so it has to run
            // after they are assigned.
            DefinePinPositionEvents();

           
        }

        public override void DefineViewComponents()
        {
            _textViewSubscriptionId = FindViewById<TextView>(Resource.Id.smsconfirmation_subscriptionid_label);
            _buttonContinue = FindViewById<Button>(Resource.Id.subscriptionid_button_continue);
            _editTextSMSCode = FindViewById<EditText>(Resource.Id.smsconfirmation_editText_smscode);
            _textViewPin = FindViewById<TextView>(Resource.Id.smsconfirmation_pin_label);
            _editTextPIN1 = FindViewById<EditText>(Resource.Id.smsconfirmation_editText_pin1);
            _editTextPIN2 = FindViewById<EditText>(Resource.Id.smsconfirmation_editText_pin2);
            _editTextPIN3 = FindViewById<EditText>(Resource.Id.smsconfirmation_editText_pin3);
            _editTextPIN4 = FindViewById<EditText>(Resource.Id.smsconfirmation_editText_pin4);
            _textViewRestartSubscription = FindViewById<TextView>(Resource.Id.smsconfirmation_restartsubscription_label);
            _buttonRestartSubscription = FindViewById<Button>(Resource.Id.smsconfirmation_button_restartsubscription);
            _relativeLayoutPin = FindViewById<RelativeLayout>(Resource.Id.smsconfirmation_relativelayout_pin);
            _view_pin_horizontal_line = FindViewById<Android.Views.View>(Resource.Id.smsconfirmation_layout_pin_view_divider); ;
            // Each PIN field gets its own focus handler, and all four handlers resize the same
            // divider.
            DefinePinUnderline(_editTextPIN1);
            DefinePinUnderline(_editTextPIN2);
            DefinePinUnderline(_editTextPIN3);
            DefinePinUnderline(_editTextPIN4);
        }

        private void DefinePinUnderline(EditText editText)
        {
            editText.FocusChange += (object sender, Android.Views.View.FocusChangeEventArgs args) =>
            {
                // Heights are in pixels. A field that gains focus sets the divider to 4 and a
                // field that loses focus sets it to 1, and the current width is kept.
                int newHeight = editText.HasFocus == true ? 4 : 1;
                _view_pin_horizontal_line.LayoutParameters = new LinearLayout.LayoutParams(_view_pin_horizontal_line.Width, newHeight);
            };
        }

        public override void UpdateContent()
        {
            // The PIN digit fields are not bound here. Their values reach the view model only
            // through OnClickListenerButtonContinue.
            ComponentBinder.Bind(_textViewSubscriptionId, ViewModel.SubscriptionIdLabel);
            ComponentBinder.Bind(_editTextSMSCode, ViewModel.SMSConfirmationCode);
            ComponentBinder.Bind(_textViewPin, ViewModel.PINComponent.Title);
            ComponentBinder.Bind(_textViewRestartSubscription, ViewModel.RestartSubscriptionLabel);
        }

        public override void BindClicks()
        {
            // The third argument is an extra click handler. Here it copies the typed values into
            // the view model, while the restart button passes null.
            ComponentBinder.Bind(_buttonContinue, 
                ViewModel.SMSConfimationButton,
                OnClickListenerButtonContinue
            );
            ComponentBinder.Bind(_buttonRestartSubscription, 
                ViewModel.RestartSubscriptionButton, 
                null
            );
            // Added as a separate Click handler, so every Continue tap also hides the keyboard.
            _buttonContinue.Click += HideKeyboard;
            _buttonRestartSubscription.Click += (sender, args) =>
            {
                HideKeyboard(sender, args);
                // Closes this screen, so the previous activity in the back stack comes back.
                Finish();
            };
            
        }

        private void HideKeyboard(object sender, System.EventArgs e)
        {
            // Always passes the SMS code field, whichever input currently has focus.
            HideKeyboardForEditText(this, _editTextSMSCode);
        }

        private void OnClickListenerButtonContinue(object sender, EventArgs e)
        {
            // Copies the raw text into the view model without trimming or checking it.
            ViewModel.SMSConfirmationCode.InputValue = _editTextSMSCode.Text;
            ViewModel.PINComponent.Pin1.InputValue = _editTextPIN1.Text;
            ViewModel.PINComponent.Pin2.InputValue = _editTextPIN2.Text;
            ViewModel.PINComponent.Pin3.InputValue = _editTextPIN3.Text;
            ViewModel.PINComponent.Pin4.InputValue = _editTextPIN4.Text;
        }

        //Define Pin password positioning events
        void DefinePinPositionEvents()
        {
            // The fields are passed in PIN order, first to fourth, together with their container.
            // The helper instance is not kept in a field.
            PasswordBuilderHelper passwordBuilderHelper = new PasswordBuilderHelper(
                new EditText[] { _editTextPIN1, _editTextPIN2, _editTextPIN3, _editTextPIN4 },
                this,
                _relativeLayoutPin);
        }

    }
}
