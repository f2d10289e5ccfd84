/*
 * Generic subscription step where an e-mail address is entered. DefineViewComponents looks up the
 * layout's views and fills their texts from the view model. BindClicks wires the handlers. From
 * then on, every edit asks the view model's IsEmailValid whether Continue is enabled. On resume
 * the field is refilled from ViewModel.Email, which counts as an edit and so re-runs that check.
 * Continue passes the typed text to NavigateToEmailSent, and the ignore button calls IgnoreEmail.
 * Pause, stop and loss of focus each clear focus and hide the keyboard through Act.
 */
using System;
using Android.OS;
using Android.Support.Constraints;
using Android.Views;
using Android.Widget;
using MelraTia.App;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;
using MelraTia.Droid.Fragments.TorvaBex.Base;
using Activity = Android.App.Activity;

namespace MelraTia.Droid.Fragments.TorvaBex.Subscription.Base
{
    public class CatBaseSubscriptionTeenEmailFragment<T> : BaseCatFragment<T>
        where T : CatBaseSubscriptionTeenEmailViewModel, new()
    {
        /// <summary>
        /// Activity used to hide the keyboard in OnPause, OnStop and the focus handler. This class
        /// never assigns it.
        /// </summary>
        protected Activity Act;
        
        private ConstraintLayout _teenEmailFragment;
        private ImageView _teenEmailInfoImage;
        private TextView _teenEmailTitle;
        private TextView _teenEmailInfo;
        private TextView _teenEmailOptional;
        private EditText _teenEmailEditText;
        private Button _teenEmailIgnoreButton;
        private global::Android.Support.Design.Widget.TextInputLayout _teenEmailTextInputLayout;
        
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The layout is inflated with attachToRoot false, so it is not added to the container
            // here; the returned view is what the fragment displays.
            _rootView = inflater.Inflate(Resource.Layout.fragment_cat_sub_teen_email, container, false) as ViewGroup;
            base.OnCreateView(inflater, container, savedInstanceState);

            return _rootView;
        }

        public override void DefineViewComponents()
        {
            base.DefineViewComponents();
            
            // Each lookup returns null if the inflated layout lacks that id, and the text
            // assignments below would then throw.
            _teenEmailFragment = _rootView.FindViewById<ConstraintLayout>(Resource.Id.cat_sub_teen_email_fragment);
            _teenEmailInfoImage = _rootView.FindViewById<ImageView>(Resource.Id.teen_email_info_image);
            _teenEmailTitle = _rootView.FindViewById<TextView>(Resource.Id.teen_email_title);
            _teenEmailInfo = _rootView.FindViewById<TextView>(Resource.Id.teen_email_info);
            _teenEmailEditText = _rootView.FindViewById<EditText>(Resource.Id.teen_email_edit_text);
            _teenEmailOptional = _rootView.FindViewById<TextView>(Resource.Id.teen_email_optional);
            _teenEmailIgnoreButton = _rootView.FindViewById<Button>(Resource.Id.teenEmailIgnoreButton);
            _teenEmailTextInputLayout = _rootView.FindViewById<global::Android.Support.Design.Widget.TextInputLayout>(Resource.Id.teen_email_text_input_layout);
            
            _teenEmailTitle.Text = ViewModel.TeenEmailTitle;
            _teenEmailInfo.Text = ViewModel.TeenEmailInfo;
            _teenEmailTextInputLayout.Hint = ViewModel.TeenEmailEditTextPlaceholder;
            _teenEmailOptional.Text = ViewModel.TeenEmailOptionalField;
            _teenEmailIgnoreButton.Text = ViewModel.TeenEmailIgnoreText;
            ContinueButton.Text = ViewModel.TeenEmailContinueButtonText;
        }

        public override void OnResume()
        {
            base.OnResume();
            // UpdateContent writes ViewModel.Email into the field. Setting the text raises
            // TextChanged, so if BindClicks has already run, the Continue state is recomputed for
            // the restored address.
            UpdateContent();
        }

        public override void OnPause()
        {
            base.OnPause();
            // Clearing focus also raises the FocusChange handler bound below, which moves focus to
            // the root layout and hides the keyboard as well.
            _teenEmailEditText.ClearFocus();
            Act.HideKeyboard(_teenEmailEditText);
        }

        public override void OnStop()
        {
            base.OnStop();
            _teenEmailEditText.ClearFocus();
            Act.HideKeyboard(_teenEmailEditText);
        }

        public override void BindClicks()
        {
            _teenEmailFragment.Click += delegate
            {   
                // Do nothing, it's just so the user can not pass by this fragment without filling the e-mail address first
            };

            _teenEmailEditText.FocusChange += delegate(object sender, View.FocusChangeEventArgs args)
            {
                // Only a loss of focus is handled. Focus moves to the root layout so the field
                // does not keep the cursor, and the keyboard is closed.
                if (!args.HasFocus)
                {
                    _teenEmailFragment.RequestFocus();
                    Act.HideKeyboard(_teenEmailEditText);
                }
            };

            _teenEmailInfoImage.Click += TeenEmailInfoImageClick;

            ContinueButton.Click += delegate
            {
                // Sends the raw text as typed; the button can only be tapped while
                // CheckActivateButton has found that text valid.
                ViewModel.NavigateToEmailSent(_teenEmailEditText.Text);
            };

            _teenEmailIgnoreButton.Click += delegate
            {
                // Skips the e-mail entry without reading the field.
                ViewModel.IgnoreEmail();
            };

            _teenEmailEditText.TextChanged += TeenEmailEditTextTextChanged;
        }

        private void TeenEmailEditTextTextChanged(object sender, global::Android.Text.TextChangedEventArgs teenPhoneText)
        {
            CheckActivateButton();
        }
        
        /// <summary>
        /// Valid text enables Continue at full opacity. Anything else disables it and dims it to
        /// 0.4 alpha. The result depends only on IsEmailValid for the current text, so an empty
        /// field is handled by whatever that method returns.
        /// </summary>
        private void CheckActivateButton()
        {
            if (ViewModel.IsEmailValid(_teenEmailEditText.Text))
            {
                ContinueButton.Enabled = true;
                ContinueButton.Alpha = 1f;
            }
            else
            {
                ContinueButton.Enabled = false;
                ContinueButton.Alpha = 0.4f;
            }
        }

        public override void UpdateContent()
        {
            // get data from VM and update textView
            _teenEmailEditText.Text = ViewModel.Email;
        }

        private void TeenEmailInfoImageClick(object sender, EventArgs args)
        {
            // Help is delegated entirely to the view model.
            ViewModel.ShowHelp();
        }
    }
}
