/*
 * Base screen for typing a code: it inflates the code layout, looks up the title, info, input and
 * resend views, and keeps the inherited Continue button enabled only while the input holds exactly
 * 8 characters. Continue hands navigation to the view model through NavigateNextAsync. Resuming
 * shows the keyboard for the input. When the shared TeenHelper.CleanCodeValue flag is set,
 * resuming also wipes the input and disables Continue. Pausing or stopping clears focus and hides
 * the keyboard. Every keyboard call casts Act to IShowKeyboardActivity, so the host activity must
 * implement that interface.
 */
using Android.Support.Constraints;
using Android.Text;
using Android.Views;
using Android.Widget;
using AlriTo.Core.Utils;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using MelraTia.Droid.Helpers;

namespace MelraTia.Droid.Fragments.TorvaBex.Base
{
    public class BaseCodeCatFragment<T> : BaseCatFragment<T> where T : CatBaseViewModel, new()
    {
        /// <summary>
        /// Host activity, captured in OnCreate; subclasses may overwrite it with a more specific
        /// cast after calling base.OnCreate.
        /// </summary>
        public Android.Support.V4.App.FragmentActivity Act;
        public ConstraintLayout CodeFragment;
        public TextView CodeTitle;
        public TextView CodeInfo;
        public EditText CodeEditText;
        public TextView CodeResend;

        public override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Act = this.Activity;
        }

        #region OnCreateView and Components Definitions

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {

            // Inflated without attaching to the container; DefineViewComponents reads its views
            // from _rootView, so it has to be set before the base call.
            _rootView = inflater.Inflate(Resource.Layout.TorvaBexCodeLayout, container, false) as Android.Views.ViewGroup;

            base.OnCreateView(inflater, container, savedInstanceState);

            return _rootView;
        }

        #endregion OnCreateView and Components Definitions

        public override void OnResume()
        {
            base.OnResume();
            (Act as IShowKeyboardActivity).ShowKeyboardForEditText(Act, CodeEditText, null);

            // One-shot reset: the flag is cleared here, so a later resume keeps whatever code the
            // user has typed.
            if (TeenHelper.CleanCodeValue)
            {
                ContinueButton.Enabled = false;
                ContinueButton.Alpha = 0.4f;
                CodeEditText.Text = string.Empty;
                TeenHelper.CleanCodeValue = false;
            }
        }

        public override void OnPause()
        {
            base.OnPause();
            CodeEditText.ClearFocus();
            (Act as IShowKeyboardActivity).HideKeyboard(CodeEditText);
        }

        public override void OnStop()
        {
            base.OnStop();
            CodeEditText.ClearFocus();
            (Act as IShowKeyboardActivity).HideKeyboard(CodeEditText);
        }

        #region Methods

        public override void DefineViewComponents()
        {
            base.DefineViewComponents();

            CodeFragment = _rootView.FindViewById<ConstraintLayout>(Resource.Id.constraintCodeFragment);
            CodeTitle = _rootView.FindViewById<TextView>(Resource.Id.catCodeTitle);
            CodeInfo = _rootView.FindViewById<TextView>(Resource.Id.catCodeInfoText);
            
            CodeEditText = _rootView.FindViewById<EditText>(Resource.Id.catCodeEditText);
            CodeResend = _rootView.FindViewById<TextView>(Resource.Id.catCodeResendCodeText);
        }

        public override void BindClicks()
        {
            CodeFragment.Click += delegate
            {
            };

            // On losing focus, focus moves to the root layout and the keyboard is hidden.
            CodeEditText.FocusChange += (object sender, View.FocusChangeEventArgs args) =>
            {
                if (!args.HasFocus)
                {
                    CodeFragment.RequestFocus();
                    (Act as IShowKeyboardActivity).HideKeyboard(CodeEditText);
                }
            };

            ContinueButton.Click += delegate
            {
                ViewModel.NavigateNextAsync();
            };

            CodeEditText.TextChanged += SmsCodeEditTextTextChanged;
        }


        public void SmsCodeEditTextTextChanged(object sender, TextChangedEventArgs teenPhoneText)
        {
            CheckActivateButton();
        }

        /// <summary>
        /// Runs on every text change. Exactly 8 characters enables Continue at full opacity and
        /// hides the keyboard. With 7, or any other length, Continue is disabled and dimmed to 0.4.
        /// </summary>
        private void CheckActivateButton()
        {
            if (CodeEditText.Length() == 8)
            {
                ContinueButton.Enabled = true;
                ContinueButton.Alpha = 1f;
                (Act as IShowKeyboardActivity).HideKeyboard(CodeEditText);
            }
            else
            {
                ContinueButton.Enabled = false;
                ContinueButton.Alpha = 0.4f;
            }
        }

        public override void UpdateContent()
        {

        }

        #endregion Methods
    }
}
