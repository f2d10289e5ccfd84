/*
 * Shows a read-only confirmation screen for a MyProject operation. OnCreate sets the layout,
 * DefineViewComponents looks up each label and value view and wires the back and continue buttons,
 * and UpdateContent copies the view model's texts into those views. The activity is generic over
 * its view model, so subclasses with another confirmation view model reuse the same layout and
 * bindings. Two protected fields let those subclasses reach the amount and warning views. The
 * hardware back key and the header back button both leave through the view model's NavigateBack.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Support.V4.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelraTia;
using MelraTia.App;
using MelraTia.Core.Enum;
using MelraTia.Core.ViewModels.MyProject.Base;
using MelraTia.Droid.Activities.Base;
using System;

namespace MelraTia.Droid.Activities.MyProject
{
    [Activity(Label = "MpBaseConfirmationActivity",
          Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpBaseConfirmationActivity<T> : MyProjectBaseActivity<T> where T : MpBaseConfirmationViewModel, new()
    {
        ImageButton _backButton;
        Button _continueButton;


        TextView _title;
        TextView _associatedAccountLabel;
        TextView _associatedAccount;
        TextView _savingsAccountLabel;
        TextView _savingsAccount;
        TextView _constitutionDateLabel;
        TextView _constitutionDate;
        TextView _endDateLabel;
        TextView _endDate;
        TextView _deadlineLabel;
        TextView _deadline;
        TextView _constitutionAmountLabel;
        /// <summary>
        /// Unlike the other views these two are protected, so derived activities can reach the
        /// amount and warning texts.
        /// </summary>
        protected TextView _constitutionAmount;
        protected TextView _authenticationWarning;



        protected override void OnCreate(Bundle savedInstanceState)
        {
            // AdjustResize makes the window shrink when the soft keyboard opens, so the keyboard
            // does not cover the bottom of the layout.
            Window.SetSoftInputMode(SoftInput.AdjustResize);
            // The layout is set before base.OnCreate because the FindViewById lookups in
            // DefineViewComponents can only find views once this layout is the content view.
            SetContentView(Resource.Layout.activity_mp_base_confirmation);
            base.OnCreate(savedInstanceState);

        }

        public override void OnBackPressed()
        {
            ViewModel.NavigateBack();

        }

        public override void DefineViewComponents()
        {
            _backButton = FindViewById<ImageButton>(Resource.Id.btn_back);
            _continueButton = FindViewById<Button>(Resource.Id.btn_continue);
            _title = FindViewById<TextView>(Resource.Id.txt_header_title);
            _associatedAccountLabel = FindViewById<TextView>(Resource.Id.text_associated_do_number_info);
            _associatedAccount = FindViewById<TextView>(Resource.Id.text_associated_do_number);
            _savingsAccountLabel = FindViewById<TextView>(Resource.Id.text_transfer_source_sa_info);
            _savingsAccount = FindViewById<TextView>(Resource.Id.text_transfer_source_sa);
            _constitutionDateLabel = FindViewById<TextView>(Resource.Id.text_constitution_date_info);
            _constitutionDate = FindViewById<TextView>(Resource.Id.text_constitution_date);
            _endDateLabel = FindViewById<TextView>(Resource.Id.text_end_date_info);
            _endDate = FindViewById<TextView>(Resource.Id.text_end_date);
            _deadlineLabel = FindViewById<TextView>(Resource.Id.text_deadline_info);
            _deadline = FindViewById<TextView>(Resource.Id.text_deadline);
            _constitutionAmountLabel = FindViewById<TextView>(Resource.Id.text_constitution_amount_info);
            _constitutionAmount = FindViewById<TextView>(Resource.Id.text_constitution_amount);
            _authenticationWarning = FindViewById<TextView>(Resource.Id.text_information);

         


            _backButton.Click += (object sender, EventArgs args) => { ViewModel.NavigateBack(); };
            // ConfirmAsync is called without being awaited, so the click handler returns at once
            // while the confirmation runs.
            _continueButton.Click += (object sender, EventArgs args) => { ViewModel.ConfirmAsync(); };

        }

        public override void UpdateContent()
        {
            SetupView();
        }
        /// <summary>
        /// Every view's text is set again on each call, so calling UpdateContent after the view
        /// model changes refreshes the whole screen.
        /// </summary>
        private void SetupView()
        {
           
            _title.Text = ViewModel.Title;
            _continueButton.Text = ViewModel.ButtonText.ToUpper();
            _associatedAccountLabel.Text = ViewModel.AssociatedAccountLabel;
            _associatedAccount.Text = ViewModel.AssociatedDOAccount;
            _savingsAccountLabel.Text = ViewModel.SavingsAccountLabel;
            // The savings-account row shows AssociatedAccount, while the associated-account row
            // above it shows AssociatedDOAccount.
            _savingsAccount.Text = ViewModel.AssociatedAccount;
            _constitutionDateLabel.Text = ViewModel.ConstitutionDateLabel;
            _constitutionDate.Text = ViewModel.ConstitutionDate;
            _endDateLabel.Text = ViewModel.EndDateLabel;
            _endDate.Text = ViewModel.EndDate;
            _deadlineLabel.Text = ViewModel.DeadlineLabel;
            // The deadline row is filled from Duration.
            _deadline.Text = ViewModel.Duration;
            _constitutionAmountLabel.Text = ViewModel.ConstitutionAmountLabel;
            _constitutionAmount.Text = ViewModel.ConstitutionAmount;
            _authenticationWarning.Text = ViewModel.AuthenticationWarning;
            
        }


    }
}
