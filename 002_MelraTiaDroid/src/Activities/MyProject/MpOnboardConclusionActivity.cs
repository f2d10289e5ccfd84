/*
 * Shows the summary at the end of savings-objective onboarding. Each row has a title label and a
 * value taken from MpConclusionViewModel, and the screen also links to three documents and has a
 * button to the objectives list. DefineViewComponents keeps references only to the value views,
 * icons and buttons; it looks up the title labels and fills them once without storing them.
 * SetupView writes the values, and UpdateContent calls it, so the values follow the view model
 * while the labels stay as first set. DefineViewComponents has to run before UpdateContent,
 * because SetupView reads the stored views.
 */
using System;
using Android.App;
using Android.OS;
using Android.Support.V4.Content;
using Android.Widget;
using MelraTia.Core.Enum;
using MelraTia.Core.ViewModels.Base;
using MelraTia.Core.ViewModels.MyProject;
using MelraTia.Droid.Activities.Base;
using DorroVan;

namespace MelraTia.Droid.Activities.MyProject
{
    [Activity(Label = "MpOnboardConclusionActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpOnboardConclusionActivity : MyProjectBaseActivity<MpConclusionViewModel>
    {
        TextView _savingsAccount, _associatedAccount, _deadLine, _constitutionAmount,
         _interestRate, _automaticRenovation, _interestPayment, _constitutionDate, _endDate, _pdf1, _pdf2, _pdf3;

        ImageView _pdfImage1, _pdfImage2, _pdfImage3;
        Button _continueButton;

        public override void UpdateContent()
        {
            SetupView();
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.mp_onboard_conclusion_activity);

            base.OnCreate(savedInstanceState);
        }

        public override void DefineViewComponents()
        {
            _savingsAccount = FindViewById<TextView>(Resource.Id.savingsAccountValue);
            _associatedAccount = FindViewById<TextView>(Resource.Id.associatedAccountValue);
            _deadLine = FindViewById<TextView>(Resource.Id.deadLineValue);
            _constitutionAmount = FindViewById<TextView>(Resource.Id.constitutionAmountValue);
            _interestRate = FindViewById<TextView>(Resource.Id.interestRateValue);
            _automaticRenovation = FindViewById<TextView>(Resource.Id.automaticRenovationValue);
            _interestPayment = FindViewById<TextView>(Resource.Id.interestPaymentValue);
            _constitutionDate = FindViewById<TextView>(Resource.Id.constitutionDateValue);
            _endDate = FindViewById<TextView>(Resource.Id.endDateValue);
            _pdfImage1 = FindViewById<ImageView>(Resource.Id.pdfImage1);
            // All three document rows use the same pdf drawable; each title text then opens its
            // own document type when clicked.
            _pdfImage1.SetImageDrawable(ContextCompat.GetDrawable(this, Resource.Drawable.mp_onboard_conclusion_pdf));
            _pdfImage2 = FindViewById<ImageView>(Resource.Id.pdfImage2);
            _pdfImage2.SetImageDrawable(ContextCompat.GetDrawable(this, Resource.Drawable.mp_onboard_conclusion_pdf));
            _pdfImage3 = FindViewById<ImageView>(Resource.Id.pdfImage3);
            _pdfImage3.SetImageDrawable(ContextCompat.GetDrawable(this, Resource.Drawable.mp_onboard_conclusion_pdf));
            _pdf1 = FindViewById<TextView>(Resource.Id.pdf1Title);
            _pdf1.Text = ViewModel.FINButtonText;
            // Fin, Cg and Fid go to GoToDocument for the first, second and third rows in that
            // order. Their texts come from the matching FIN, CG and FID button properties.
            _pdf1.Click += (object sender, EventArgs e) =>
                       ViewModel.GoToDocument(MpCoDocType.Fin);

            _pdf2 = FindViewById<TextView>(Resource.Id.pdf2Title);
            _pdf2.Text = ViewModel.CGButtonText;
            _pdf2.Click += (object sender, EventArgs e) =>
                       ViewModel.GoToDocument(MpCoDocType.Cg);

            _pdf3 = FindViewById<TextView>(Resource.Id.pdf3Title);
            _pdf3.Text = ViewModel.FIDButtonText;
            _pdf3.Click += (object sender, EventArgs e) =>
                       ViewModel.GoToDocument(MpCoDocType.Fid);

            _continueButton = FindViewById<Button>(Resource.Id.continueButton);
            _continueButton.Text = ViewModel.SummaryButtonText;
            // The navigation task is awaited inside an async lambda, so it completes without
            // blocking the UI thread.
            _continueButton.Click += async (object sender, EventArgs e) =>
                                      await ViewModel.GoToMpObjectivesList();

            // These title labels are set only here, not in SetupView, so later view model updates
            // do not refresh them.
            FindViewById<TextView>(Resource.Id.savingsAccountTitle).Text = ViewModel.SummaryObjectiveAccount;
            FindViewById<TextView>(Resource.Id.associatedAccountTitle).Text = ViewModel.SummaryAccount;
            FindViewById<TextView>(Resource.Id.deadlineTitle).Text = ViewModel.SummaryDuration;
            FindViewById<TextView>(Resource.Id.constitutionAmountTitle).Text = ViewModel.SummaryInitialAmount;
            FindViewById<TextView>(Resource.Id.interestRateTitle).Text = ViewModel.SummaryInterest;
            FindViewById<TextView>(Resource.Id.automaticRenovationTitle).Text = ViewModel.SummaryAutoRenew;
            FindViewById<TextView>(Resource.Id.interestPaymentTitle).Text = ViewModel.SummaryInterestPayment;
            FindViewById<TextView>(Resource.Id.constitutionDateTitle).Text = ViewModel.SummaryConstitutionDate;
            // The end date title uses SummaryRenewalDate, which matches the RenewalDate value that
            // SetupView puts in _endDate.
            FindViewById<TextView>(Resource.Id.endDateTitle).Text = ViewModel.SummaryRenewalDate;
            FindViewById<TextView>(Resource.Id.user_specific_disclaimer).Text = ViewModel.SummaryDisclaimer;
            FindViewById<TextView>(Resource.Id.mainTitle).Text = ViewModel.SummaryTitle;
        }

        /// <summary>
        /// Writes every summary value into its stored view. This is the only place these values are
        /// set, so it runs on each UpdateContent.
        /// </summary>
        void SetupView()
        {
            _associatedAccount.Text = ViewModel.AssociatedAccount;
            _deadLine.Text = ViewModel.Duration;
            _constitutionAmount.Text = ViewModel.InitialAmount;
            _interestRate.Text = ViewModel.Interest;
            _automaticRenovation.Text = ViewModel.AutoRenew;
            _interestPayment.Text = ViewModel.InterestPayment;
            _constitutionDate.Text = ViewModel.ConstitutionDate;
            _endDate.Text = ViewModel.RenewalDate;
            _savingsAccount.Text = ViewModel.SavingsAccount;
        }
    }
}
