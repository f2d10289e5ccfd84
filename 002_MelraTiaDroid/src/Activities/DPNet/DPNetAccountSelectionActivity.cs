/*
 * Account selection step of the DPNet flow. It looks up the toolbar, account, info and error views
 * and shows the selected account number each time the screen resumes. UpdateContent reflects the
 * view model's error state on the continue button. Back presses go to the view model's
 * NavigateBack rather than closing the activity directly.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.Core.Enum;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Helpers;
using MelraTia.App;
using MelraTia.Core.ViewModels.DPNet;

namespace MelraTia.Droid.Activities.DPNet
{
    [Activity(Label = "DPNetAccountSelectionActivity", Theme = "@style/DpNetThemeNoActionBar")]
    public partial class DPNetAccountSelectionActivity : DPNetBaseActivity<DPNetAccountSelectionViewModel>
    {
        private AppCompatTextView _title;

        private TextView _accountLabel;
        private TextView _accountNumber;
        private TextView _changeAccountText;
        private TextView _topInfo;
        private TextView _errorText;

        private Button _continueButton;
        private Button _infoBtn;
        private Button _backButton;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // AdjustResize makes the window shrink when the soft keyboard opens; it is set before
            // the layout is inflated.
            Window.SetSoftInputMode(SoftInput.AdjustResize);
            SetContentView(Resource.Layout.fragment_dp_net_select_acc);

            base.OnCreate(savedInstanceState);
        }

        protected override void OnResume()
        {
            base.OnResume();

            // _accountNumber stays null until DefineViewComponents assigns it, and
            // AccountSelectorListEntry can be null; either case skips the refresh. Reading the
            // entry on each resume shows the latest selected number whenever the screen returns to
            // the foreground.
            if (_accountNumber != null && ViewModel.AccountSelectorListEntry != null)
            {
                _accountNumber.Text = ViewModel.AccountSelectorListEntry.SelectedAccountNumber;
            }

          }

        /// <summary>
        /// base is not called, so the system back key does not finish the activity on its own; the
        /// view model decides where to go.
        /// </summary>
        public override void OnBackPressed()
        {
            ViewModel.NavigateBack();
        }

        public override void DefineViewComponents()
        {
            _title = FindViewById<AppCompatTextView>(Resource.Id.toolbar_title_label);
            _accountLabel = FindViewById<TextView>(Resource.Id.fragment_dp_net_select_acc_text_select_tv);
            _backButton = FindViewById<Button>(Resource.Id.toolbar_bt_back);
            _accountNumber = FindViewById<TextView>(Resource.Id.fragment_dp_net_select_acc_acc_number);
            _changeAccountText = FindViewById<TextView>(Resource.Id.fragment_dp_net_select_acc_change);
            _topInfo = FindViewById<TextView>(Resource.Id.fragment_dp_net_select_acc_info);
            _errorText = FindViewById<TextView>(Resource.Id.fragment_dp_net_select_acc_tv_error);

            _continueButton = FindViewById<Button>(Resource.Id.fragment_dp_net_select_acc_btn_continue);

            _infoBtn = FindViewById<Button>(Resource.Id.toolbar_bt_info);
            SetupView();
        }



        /// <summary>
        /// With an error, the message is shown, and Continue gets the disabled background and stops
        /// taking clicks. Without one, the message is removed from the layout (Gone, not just
        /// hidden), and the normal background and clicks come back.
        /// </summary>
        public override void UpdateContent()
        {
            if (ViewModel.HasError)
            {
                _errorText.Text = ViewModel.ErrorText;
                _errorText.Visibility = ViewStates.Visible;
                _continueButton.Background = Android.Support.V4.Content.ContextCompat.GetDrawable(this, Resource.Drawable.disable_button_background);
                _continueButton.Clickable = false;
            }
            else
            {
                _errorText.Visibility = ViewStates.Gone;
                _continueButton.Background = Android.Support.V4.Content.ContextCompat.GetDrawable(this, Resource.Drawable.custom_button_background);
                _continueButton.Clickable = true;
            }
        }
    }
}
