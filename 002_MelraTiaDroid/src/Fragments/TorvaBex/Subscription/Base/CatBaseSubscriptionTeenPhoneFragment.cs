/*
 * Generic subscription step where a phone number is entered. DefineViewComponents fills the texts
 * and pre-fills the field with PreviousPhoneNumber. On resume, the keyboard is opened through
 * either of two subscription process activities, and Continue is enabled or dimmed by
 * IsPhoneValid. Each edit narrows which digits the keyboard accepts and re-runs that check.
 * Continue passes the typed number to NavigateToSmsSent. The _act field must be set by a subclass,
 * as the CardOperations subclass does in OnCreate, before the lifecycle and focus code uses it.
 */
using Android.OS;
using Android.Support.Constraints;
using Android.Support.Design.Widget;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;
using MelraTia.Droid.Activities.TorvaBex.Subscription.CardOperations;
using MelraTia.Droid.Activities.TorvaBex.Subscription.TeensList;
using MelraTia.Droid.Fragments.TorvaBex.Base;
using Activity = Android.App.Activity;

namespace MelraTia.Droid.Fragments.TorvaBex.Subscription.Base
{
    public class CatBaseSubscriptionTeenPhoneFragment<T> : BaseCatFragment<T>
        where T : CatBaseSubscriptionTeenPhoneViewModel, new()
    {
        protected Activity _act;
        
        private ConstraintLayout _teenPhoneFragment;
        private TextView _teenPhoneTitle;
        private TextView _teenPhoneInfo;
        private EditText _teenPhoneEditText;
        private TextInputLayout _teenPhoneTextInputLayout;
        
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _rootView = inflater.Inflate(Resource.Layout.fragment_cat_sub_teen_phone, container,false) as ViewGroup;
            base.OnCreateView(inflater, container, savedInstanceState);

            return _rootView;
        }
        
        public override void OnResume()
        {
            base.OnResume();

            // The keyboard is opened only when the host is one of these two activity types. Any
            // other host, or a null _act, skips this step and goes straight to the button check.
            if (_act is CatCoSubscriptionProcessActivity coActivity)
            {
                coActivity.ShowKeyboardForEditText(coActivity, _teenPhoneEditText);
            }
            else if (_act is CatTlSubscriptionProcessActivity tlActivity)
            {
                tlActivity.ShowKeyboardForEditText(tlActivity, _teenPhoneEditText);
            }

            // This covers text that is already present, such as the PreviousPhoneNumber set in
            // DefineViewComponents. If that number is valid, the check clears focus and hides the
            // keyboard just opened above.
            CheckActivateButton();
        }

        public override void OnPause()
        {
            base.OnPause();
            _teenPhoneEditText.ClearFocus();
            // ClearFocus also fires the FocusChange handler, which focuses the root layout and
            // hides the keyboard too.
            _act.HideKeyboard(_teenPhoneEditText);
        }

        public override void OnStop()
        {
            base.OnStop();
            _teenPhoneEditText.ClearFocus();
            _act.HideKeyboard(_teenPhoneEditText);
        }

        public override void DefineViewComponents()
        {
            base.DefineViewComponents();

            _teenPhoneFragment = _rootView.FindViewById<ConstraintLayout>(Resource.Id.cat_sub_teen_phone_fragment);
            _teenPhoneTitle = _rootView.FindViewById<TextView>(Resource.Id.teen_phone_title);
            _teenPhoneInfo = _rootView.FindViewById<TextView>(Resource.Id.teen_phone_info);
            _teenPhoneEditText = _rootView.FindViewById<EditText>(Resource.Id.teen_phone_edit_text);
            _teenPhoneTextInputLayout = _rootView.FindViewById<TextInputLayout>(Resource.Id.teen_phone_text_input_layout);
            _teenPhoneTitle.Text = ViewModel.TeenPhoneTitle;
            _teenPhoneInfo.Text = ViewModel.TeenPhoneInfo;
            _teenPhoneTextInputLayout.Hint = ViewModel.TeenPhoneEditTextPlaceholder;
            // Pre-fills the field, so a returning user sees the earlier number; validation for it
            // happens on resume.
            _teenPhoneEditText.Text = ViewModel.PreviousPhoneNumber;
            ContinueButton.Text = ViewModel.TeenPhoneContinueButtonText;
        }

        public override void BindClicks()
        {
            _teenPhoneFragment.Click += delegate
            {   
                // Do nothing, it's just so the user can not pass by this fragment without filling the phone number first
            };
            
            _teenPhoneEditText.FocusChange += delegate(object sender, View.FocusChangeEventArgs args)
            {
                // On focus loss, focus goes to the root layout and the keyboard closes. This also
                // runs when CheckActivateButton or OnPause clears focus.
                if (!args.HasFocus)
                {
                    _teenPhoneFragment.RequestFocus();
                    _act.HideKeyboard(_teenPhoneEditText);
                }
            };

            _teenPhoneEditText.TextChanged += TeenPhoneEditTextTextChanged;

            ContinueButton.Click += delegate
            {
                ViewModel.NavigateToSmsSent(_teenPhoneEditText.Text);
            };
        }

        private void TeenPhoneEditTextTextChanged(object sender, TextChangedEventArgs teenPhoneText)
        {
            // The listener is chosen after each change, so it limits the next keystroke. When the
            // field is empty, only 9 can be typed. Once it holds text, any digit is accepted. For
            // example, after deleting everything the user must start again with 9.
            _teenPhoneEditText.KeyListener = _teenPhoneEditText.Text.Length == 0
                ? DigitsKeyListener.GetInstance("9")
                : DigitsKeyListener.GetInstance("0123456789");
            
            CheckActivateButton();
        }

        private void CheckActivateButton()
        {
            // A valid number enables Continue and also hides the keyboard and drops focus, so
            // typing the last valid digit closes the keyboard. Invalid input disables and dims the
            // button to 0.4 alpha.
            if (ViewModel.IsPhoneValid(_teenPhoneEditText.Text))
            {
                ContinueButton.Enabled = true;
                ContinueButton.Alpha = 1f;
                _act.HideKeyboard(_teenPhoneEditText);
                _teenPhoneEditText.ClearFocus();
            }
            else
            {
                ContinueButton.Enabled = false;
                ContinueButton.Alpha = 0.4f;
            }
        }

        /// <summary>
        /// Nothing is refreshed here; the field's content is set only in DefineViewComponents.
        /// </summary>
        public override void UpdateContent()
        {
        }
    }
}
