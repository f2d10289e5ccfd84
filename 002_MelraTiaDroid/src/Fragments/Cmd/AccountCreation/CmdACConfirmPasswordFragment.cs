using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Support.Constraints;
using Android.Support.Design.Widget;
using MelraTia.Core.ViewModels.Cmd.AccountCreation.ACTextInput;
using MelraTia.Droid.Fragments.Cmd.Base;
using MelraTia.Droid.Activities.Cmd;
using Android.Support.V7.Widget;

namespace MelraTia.Droid.Fragments.Cmd.AccountCreation
{
    /// <summary>
    /// Fragment CmdAC Confirm Password.
    /// </summary>
    public class CmdACConfirmPasswordFragment : BaseCmdFragment<CmdACConfirmPasswordViewModel>
    {
        /// <summary>
        /// Account Creation activity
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
        /// The edit confirm ca online text.
        /// </summary>
        private TextInputEditText _editConfirmCAOnlineText;

        /// <summary>
        /// The continue button.
        /// </summary>
        private Button _continueButton;

        /// <summary>
        /// Sets activity data
        /// </summary>
        /// <param name="savedInstanceState">Data</param> 
        public override void OnCreate(Bundle savedInstanceState)
        {
            // The activity is held as the account creation activity so later steps can reach its
            // keyboard helpers, back button and page state; the null-conditional call only guards
            // this first use.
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
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _rootView = inflater.Inflate(Resource.Layout.fragment_cmd_ac_text_input, container, false) as ViewGroup;
            base.OnCreateView(inflater, container, savedInstanceState);

            return _rootView;
        }

        /// <summary>
        /// Raises the resume event.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            // Soft input mode is set again on every resume because the window belongs to the
            // activity and other steps can change it.
            _act.Window.SetSoftInputMode(SoftInput.AdjustResize);
            _editConfirmCAOnlineText.RequestFocus();
            _act.ShowKeyboardForEditText(_act, _editConfirmCAOnlineText);
        }

        /// <summary>
        /// Raises the pause event
        /// </summary>
        public override void OnPause()
        {
            base.OnPause();
            // The typed confirmation is cleared whenever the fragment pauses, so it is never shown
            // again when the user returns.
            _editConfirmCAOnlineText.Text = string.Empty;
        }

        /// <summary>
        /// Defines the view components.
        /// </summary>
        public override void DefineViewComponents()
        {
            base.DefineViewComponents();

            _editConfirmCAOnlineText = _rootView.FindViewById<TextInputEditText>(Resource.Id.cmdAcTextInput_container_text);
            _description = _rootView.FindViewById<AppCompatTextView>(Resource.Id.cmdAcTextInput_textView_description);
            _continueButton = _rootView.FindViewById<Button>(Resource.Id.cmdAcTextInput_button_continue);
            _outsideLayout = _rootView.FindViewById<ConstraintLayout>(Resource.Id.cmdAcTextInput_constLayout_bottom);

            _description.Text = ViewModel.CmdCAOnlinePasswordInfoText;
            _continueButton.Text = ViewModel.CmdCAOnlinePasswordButtonText;

            // The button starts disabled and dimmed to 0.4 alpha until the view model reports the
            // text as valid.
            _continueButton.Enabled = false;
            _continueButton.Alpha = 0.4f;

            _editConfirmCAOnlineText.TextChanged += (sender, args) =>
            {
                // The view model sees the raw text first so IsValid can judge it;
                // ChangeButtonStatus then keeps it only if valid.
                ViewModel.Password = _editConfirmCAOnlineText.Text;
                ChangeButtonStatus(ViewModel.IsValid());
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
                _act.HideKeyboardForEditText(_act, _editConfirmCAOnlineText);
            };

            _act._backButton1.Click += Back_Button_Click;

            _editConfirmCAOnlineText.EditorAction += (sender, args) =>
            {
                ContinueClick();
            };
        }

        /// <summary>
        /// Continue button click action.
        /// </summary>
        private void ContinueClick()
        {
            // Editor actions reach here too, so anything but 12 characters is ignored rather than
            // navigating.
            if (_editConfirmCAOnlineText.Text.Length != 12)
                return;

            ViewModel.NavigateNextAsync();
            _editConfirmCAOnlineText.Text = string.Empty;
            _act.HideKeyboardForEditText(_act, _editConfirmCAOnlineText);
        }

        /// <summary>
        /// Changes the button status.
        /// </summary>
        /// <param name="enabled">If set to <c>true</c> enabled.</param>
        private void ChangeButtonStatus(bool enabled)
        {           
            _continueButton.Alpha = enabled ? 1 : 0.4f;
            _continueButton.Enabled = enabled;
            // An invalid entry leaves the view model password null, so a stale value cannot pass
            // to the next step.
            ViewModel.Password = enabled ? _editConfirmCAOnlineText.Text : null;
            // A full 12-character entry that still fails validation is wiped, so the user starts
            // the confirmation over.
            if (!enabled && _editConfirmCAOnlineText.Text.Length == 12)
            {
                _editConfirmCAOnlineText.Text = string.Empty;
            }

            // Twelve characters is the full length, so the keyboard is hidden once it is reached.
            if (_editConfirmCAOnlineText.Text.Length == 12)
            {
                _act.HideKeyboardForView(_act);
            }
        }

        public override void OnDestroyView()
        {
            _act._backButton1.Click -= Back_Button_Click;
            base.OnDestroyView();
        }

        public override void UpdateContent()
        { }

        /// <summary>
        /// Click event to Back Button
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="args">Args.</param>
        private void Back_Button_Click(object sender, EventArgs args)
        {
            // Going back drops both the typed text and the stored confirmation before the activity
            // refreshes its subtitle and content for the current page.
            _editConfirmCAOnlineText.Text = string.Empty;
            ViewModel.Password = null;
            _act.ViewModel.UpdateSubtitle((int)_act._currentPage);
            _act.UpdateContent();
        }


    }
}
