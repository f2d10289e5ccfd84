/*
 * Shows a read-only summary of an objective's terms (account, deadline, amount, interest rate,
 * renewal, interest payment and dates) and lets the user confirm them. DefineViewComponents stores
 * the value views and wires the back and continue buttons. UpdateContent fills every label and
 * value from the view model, so DefineViewComponents must have run first or the stored fields are
 * still null. Continue awaits ConfirmAsync, and both the header button and the hardware back key
 * go through NavigateBack.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.Content;
using Android.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.App;
using MelraTia.Core.Enum;
using MelraTia.Core.ViewModels.MyProject;
using MelraTia.Core.ViewModels.MyProject.Base;
using MelraTia.Core.ViewModels.MyProject.MpConfirmation;
using MelraTia.Droid.Activities.Base;
using System;

namespace MelraTia.Droid.Activities.MyProject
{
    [Activity(Label = "MpOnboardSummaryActivity",
          Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpOnboardSummaryActivity : MyProjectBaseActivity<MpCreationConfirmationViewModel>
    {
        ImageButton _backButton;
        TextView _associatedAccount;
        TextView _deadLine;
        TextView _constitutionAmount;
        TextView _interestRate;
        TextView _automaticRenovation;
        TextView _interestPayment;
        TextView _constitutionDate;
        TextView _endDate;
        Button _continueButton;

        public override void UpdateContent()
        {
            SetupView();
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.activity_mp_onboard_summary);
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
            _associatedAccount = FindViewById<TextView>(Resource.Id.text_associated_do_number);
            _deadLine = FindViewById<TextView>(Resource.Id.text_deadline);
            _constitutionAmount = FindViewById<TextView>(Resource.Id.text_constitution_amount);
            _interestRate = FindViewById<TextView>(Resource.Id.text_interests_rate);
            _automaticRenovation = FindViewById<TextView>(Resource.Id.text_automatic_renovation);
            _interestPayment = FindViewById<TextView>(Resource.Id.text_interest_payment);
            _constitutionDate = FindViewById<TextView>(Resource.Id.text_constitution_date);
            _endDate = FindViewById<TextView>(Resource.Id.text_end_date);

            _backButton.Click += (sender, e) => ViewModel.NavigateBack();
            // The async handler returns to the UI loop at its await, so the screen stays
            // responsive while the confirmation runs.
            _continueButton.Click += async (sender, e) => await ViewModel.ConfirmAsync();

        }

        /// <summary>
        /// Label views are looked up on each call instead of being kept in fields, and only the
        /// value views are stored. Every text is set again, so a repeated call refreshes the
        /// screen.
        /// </summary>
        private void SetupView()
        {
            // ToUpper with no argument uses the current culture's casing rules.
            _continueButton.Text = ViewModel.ButtonText.ToUpper();
            FindViewById<TextView>(Resource.Id.text_associated_do_number_info).Text = ViewModel.AssociatedAccountLabel;
            FindViewById<TextView>(Resource.Id.text_deadline_info).Text = ViewModel.DeadlineLabel;
            FindViewById<TextView>(Resource.Id.text_constitution_amount_info).Text = ViewModel.ConstitutionAmountLabel;
            FindViewById<TextView>(Resource.Id.text_interests_rate_info).Text = ViewModel.InterestText;
            FindViewById<TextView>(Resource.Id.text_automatic_renovation_info).Text = ViewModel.AutoRenewText;
            FindViewById<TextView>(Resource.Id.text_interest_payment_info).Text = ViewModel.InterestPaymentText;
            FindViewById<TextView>(Resource.Id.text_constitution_date_info).Text = ViewModel.ConstitutionDateLabel;
            FindViewById<TextView>(Resource.Id.text_end_date_info).Text = ViewModel.EndDateLabel;
            FindViewById<TextView>(Resource.Id.text_information).Text = ViewModel.AuthenticationWarning;
            FindViewById<TextView>(Resource.Id.txt_header_title).Text = ViewModel.Title;

            // The values are copied as the view model supplies them; this activity formats none of
            // the amounts, rates or dates itself.
            _associatedAccount.Text = ViewModel.AssociatedDOAccount;
            _deadLine.Text = ViewModel.Duration;
            _constitutionAmount.Text = ViewModel.ConstitutionAmount;
            _interestRate.Text = ViewModel.Interest;
            _automaticRenovation.Text = ViewModel.AutoRenew;
            _interestPayment.Text = ViewModel.InterestPayment;
            _constitutionDate.Text = ViewModel.ConstitutionDate;
            _endDate.Text = ViewModel.EndDate;

        }



    }
}
