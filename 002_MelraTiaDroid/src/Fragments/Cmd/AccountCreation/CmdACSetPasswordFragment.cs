using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Support.Constraints;
using Android.Support.Design.Widget;
using MelraTia.Core.ViewModels.Cmd.AccountCreation.ACTextInput;
using MelraTia.Droid.Fragments.Cmd.Base;
using MelraTia.Droid.Activities.Cmd;
using Android.Support.V7.Widget;
using Android.Text;

namespace MelraTia.Droid.Fragments.Cmd.AccountCreation
{
	/// <summary>
	/// Fragment cmd ac set password.
	/// </summary>
    public class CmdACSetPasswordFragment : BaseCmdFragment<CmdACSetPasswordViewModel>
    {
        /// <summary>
        /// The act.
        /// </summary>
        private CmdAccountCreationActivity _act;

        /// <summary>
        /// The layout out side.
        /// </summary>
        private ConstraintLayout _outsideLayout;

        /// <summary>
        /// The description.
        /// </summary>
        private TextView _description;

        /// <summary>
        /// The edit set ca online text.
        /// </summary>
        private TextInputEditText _editSetCAOnlineText;

        /// <summary>
        /// The continue button.
        /// </summary>
        private Button _continueButton;

        /// <summary>
        /// Raises the create event.
        /// </summary>
        /// <param name="savedInstanceState">Saved instance state.</param>
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _act = Activity as CmdAccountCreationActivity;
            _act?.Window.SetSoftInputMode(SoftInput.AdjustResize);
        }

        /// <summary>
        /// Creates the view.
        /// </summary>
        /// <returns>The create view.</returns>
        /// <param name="inflater">Inflater.</param>
        /// <param name="container">Container.</param>
        /// <param name="savedInstanceState">Saved instance state.</param>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,  Bundle savedInstanceState)
        {
            _rootView = inflater.Inflate(Resource.Layout.fragment_cmd_ac_login_input, container, false) as ViewGroup;
            base.OnCreateView(inflater,container, savedInstanceState);

			return _rootView;
        }

		/// <summary>
		/// Raises the resume event.
		/// </summary>
		public override void OnResume()
        {
            base.OnResume();

            // A password the view model still holds, for example after coming back from
            // confirmation, is put back in the field with the button enabled.
            VerifyPasswordCache();
            _editSetCAOnlineText.RequestFocus();
            _act.ShowKeyboardForEditText(_act, _editSetCAOnlineText);
            _act.Window.SetSoftInputMode(SoftInput.AdjustResize);
        }

		/// <summary>
		/// Defines the view components.
		/// </summary>
		public override void DefineViewComponents()
        {
            base.DefineViewComponents();

            _editSetCAOnlineText = _rootView.FindViewById<TextInputEditText>(Resource.Id.cmdAcLoginInput_container_text);
            _description = _rootView.FindViewById<AppCompatTextView>(Resource.Id.cmdAcLoginInput_textView_description);
            _continueButton = _rootView.FindViewById<Button>(Resource.Id.cmdAcLoginInput_button_continue);
            _outsideLayout = _rootView.FindViewById<ConstraintLayout>(Resource.Id.cmdAcLoginInput_constLayout_bottom);

            _description.Text = ViewModel.CmdCAOnlinePasswordInfoText;
            _continueButton.Text =  ViewModel.CmdCAOnlinePasswordButtonText;

            _continueButton.Enabled = false;
            _continueButton.Alpha = 0.4f;

            _editSetCAOnlineText.TextChanged += (sender, e) =>
            {
                // Only exactly 12 characters stores the password and enables continue; any other
                // length disables the button but leaves the last stored password in the view
                // model.
                if (_editSetCAOnlineText.Text.Length == 12)
                {
                    HandleCAOnlinePin(sender, e);
                    _act.HideKeyboardForView(_act);
                }
                else
                {
                    _continueButton.Alpha = 0.4f;
                    _continueButton.Enabled = (false);
                }
            };
            
        }

		/// <summary>
		/// Binds the clicks.
		/// </summary>
		public override void BindClicks()
        {
            _continueButton.Click += (sender, e) => 
            {
                ContinueClick();
            };

            _outsideLayout.Click += (sender, e) =>
            {
                _act.HideKeyboardForEditText(_act, _editSetCAOnlineText);
            };

            _act._backButton1.Click += BackButton1Click;

            _editSetCAOnlineText.EditorAction += (sender, e) =>
            {
                ContinueClick();
            };
        }

        /// <summary>
        /// Handles the ca online pin.
        /// </summary>
        private void HandleCAOnlinePin(object sender, TextChangedEventArgs e)
        {
            ViewModel.Password  = _editSetCAOnlineText.Text;
            _continueButton.Enabled = (true);
            _continueButton.Alpha = 1;
        }

        /// <summary>
        /// Continue button click action.
        /// </summary>
        private void ContinueClick()
        {
            // Editor actions also call this, so input of any other length is ignored here as well.
            if (_editSetCAOnlineText.Text.Length != 12)
                return;

            ViewModel.NavigateNextAsync();
            // The field is cleared after navigating, but ViewModel.Password keeps its value, which
            // VerifyPasswordCache later restores.
            _editSetCAOnlineText.Text = string.Empty;
        }

        public override void OnDestroyView()
        {
            _act._backButton1.Click -= BackButton1Click;
            base.OnDestroyView();
        }

        private void BackButton1Click(object sender, System.EventArgs e)
        {
            _act.ViewModel.UpdateSubtitle((int)_act._currentPage);
            _act.UpdateContent();
            _act.HideKeyboardForView(_act);
        }

        public override void UpdateContent()
        { }
		
		/// <summary>
		/// Verifies the password cache.
		/// </summary>
		private void VerifyPasswordCache()
        {
            if (!string.IsNullOrEmpty(ViewModel.Password))
            {
                _editSetCAOnlineText.Text = ViewModel.Password;
                _continueButton.Enabled = true;
                _continueButton.Alpha = 1;
            }
        }

    }
}
