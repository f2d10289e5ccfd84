/*
 * Drives the screen where the user sees the account tied to a savings objective, can pick another
 * one, or can continue. OnCreate inflates the layout. DefineViewComponents looks up the views and
 * sets the insufficient-balance message. UpdateContent uses the view model's HasError flag to show
 * that message and disable the continue button. OnResume copies the selected account number into
 * its view, so a choice made on the account selector screen appears when this screen resumes.
 * Back, by key or by button, goes through the view model instead of finishing the activity
 * directly.
 */
using System;
using Android.App;
using Android.Support.V4.Content;
using Android.Text;
using Android.Views;
using Android.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.Core.ViewModels.MyProject;
using MelraTia.Droid.Activities.Base;
using Android.Content;
using Android.OS;
using MelraTia.Droid.Helpers;

namespace MelraTia.Droid.Activities.MyProject
{
    [Activity(Label = "MpAssociatedAccountActivity", Theme = "@style/MyProjectThemeNoActionBar")]

    public partial class MpAssociatedAccountActivity : MyProjectBaseActivity<MpAssociatedAccountViewModel>
    {
        ImageButton _backButton;
        TextView _accountNumber, _changeAccountText, _errorText;
        Button _continueButton;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // AdjustResize shrinks the window when the soft keyboard opens, so the content stays
            // above it; it is set before the layout is inflated.
            Window.SetSoftInputMode(SoftInput.AdjustResize);
            SetContentView(Resource.Layout.mp_associated_account_activity);

            base.OnCreate(savedInstanceState);
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Both checks are needed: the views may not have been looked up yet, and no account
            // may have been picked yet.
            if (_accountNumber != null && ViewModel.AccountSelectorListEntry != null)
            {
                _accountNumber.Text = ViewModel.AccountSelectorListEntry.SelectedAccountNumber;
            }
        }

        public override void OnBackPressed()
        {
            ViewModel.NavigateBack();
        }

        public override void DefineViewComponents()
        {
            _backButton = FindViewById<ImageButton>(Resource.Id.backButton);
            _accountNumber = FindViewById<TextView>(Resource.Id.accountNumber);
            _changeAccountText = FindViewById<TextView>(Resource.Id.editAmount);
            _continueButton = FindViewById<Button>(Resource.Id.continueButton);
            _errorText = FindViewById<TextView>(Resource.Id.errorText);
            // The error text is filled once here; UpdateContent only toggles its visibility.
            _errorText.Text = ViewModel.UnsufficientBalanceError;
            SetupView();
        }

        public override void UpdateContent()
        {
            if (ViewModel.HasError)
            {
                _errorText.Visibility = ViewStates.Visible;
                _continueButton.Background = ContextCompat.GetDrawable(this, Resource.Drawable.mp_associated_account_continue_background_disabled);
                // Clearing Clickable together with swapping in the disabled background stops taps
                // from reaching the continue action while the error stands.
                _continueButton.Clickable = false;
            }
            else
            {
                // Invisible, not Gone, keeps the error text's space in the layout, so hiding it
                // does not shift the button.
                _errorText.Visibility = ViewStates.Invisible;
                _continueButton.Background = ContextCompat.GetDrawable(this, Resource.Drawable.mp_associated_account_continue_background);
                _continueButton.Clickable = true;
            }
        }

        void OnAccountSelectClick(object sender, EventArgs args)
        {
            ViewModel.NavigationService.GoToMpAccountSelector();

        }

        void OnBackClick(object sender, EventArgs args)
        {
            ViewModel.NavigateBack();
        }

        void OnContinueClick(object sender, EventArgs args)
        {
            ViewModel.GoToMpDocumentation();
        }
    }
}
