/*
 * Confirms a total liquidation on top of CAProntoBaseConfirmationActivity. SetupView fills the
 * inherited RecyclerView with a TotalReimburseSummaryAdapter built from the view model's info list
 * and balance flag. HasEnoughBalance decides whether the insufficient-funds text and the
 * back-to-contracts link appear. HasServiceError fades and disables the continue button.
 */
using System;
using Android.App;
using Android.Support.V7.Widget;
using Android.Widget;
using MelraTia.Core.ViewModels.ObsaBex.CAPLiquidation.CapLiquidateTotal;
using MelraTia.Droid.OtherComponents.ObsaBex;

namespace MelraTia.Droid.Activities.ObsaBex.CAPLiquidation
{
    [Activity(Label = "CAProntoLiquidateTotalConfirmationActivity", Theme = "@style/CAProntoThemeNoActionBar")]
    public class CAProntoLiquidateTotalConfirmationActivity
        : CAProntoBaseConfirmationActivity<CapLiquidateTotalConfirmationViewModel>
    {
        TotalReimburseSummaryAdapter _adapter;
        
        TextView _infoBottom;
        TextView _insufficientFoundsLabel;
        TextView _summaryInfoLabel;
        TextView _reimburseCancelLabel;
        Button _continueButton;
        
        public override void UpdateContent()
        {
            base.UpdateContent();
        }
        
        /// <summary>
        /// Attached to the click of the back-to-contracts label.
        /// </summary>
        private void ReturnToCreditsTextClick(object sender, EventArgs e)
        {
              ViewModel.GoBackToContracts();
        }

        public override void DefineViewComponents()
        {
            // The base lookups run first; only then are this class's own views found and the
            // cancel label's click handler attached.
            base.DefineViewComponents();
            _infoBottom = FindViewById<TextView>(Resource.Id.text_cap_liq_confirmation_bottom_info);
            _insufficientFoundsLabel = FindViewById<TextView>(Resource.Id.text_cap_liq_confirmation_funds_not_available);
            _summaryInfoLabel = FindViewById<TextView>(Resource.Id.text_cap_liq_confirmation_summary_Info);
            _reimburseCancelLabel = FindViewById<TextView>(Resource.Id.text_cap_liq_confirmation_cancel);
            _reimburseCancelLabel.Click += ReturnToCreditsTextClick;
            _continueButton = FindViewById<Button>(Resource.Id.button_account_and_continue);
        }

        protected override void SetupView()
        {
            base.SetupView();
            
            // The adapter gets the same HasEnoughBalance value that drives label visibility below.
            _adapter = new TotalReimburseSummaryAdapter(this, ViewModel.InfoList, ViewModel.HasEnoughBalance);
            RecyclerView.SetAdapter(_adapter);
            RecyclerView.SetLayoutManager(new LinearLayoutManager(this));
            
            _continueButton.Text = ViewModel.ButtonText;
            _insufficientFoundsLabel.Text = ViewModel.ErrorText;
            _reimburseCancelLabel.Text = ViewModel.GoBackToContractsText;
            _summaryInfoLabel.Text = ViewModel.InformationText;

            _summaryInfoLabel.Visibility = Android.Views.ViewStates.Visible;
            // Both warnings follow one flag: with enough balance both are Gone, and without it
            // both are Visible.
            _insufficientFoundsLabel.Visibility =
                ViewModel.HasEnoughBalance ? Android.Views.ViewStates.Gone : Android.Views.ViewStates.Visible;
            _reimburseCancelLabel.Visibility =
                ViewModel.HasEnoughBalance ? Android.Views.ViewStates.Gone : Android.Views.ViewStates.Visible;
            
            // This branch only disables. When HasServiceError is false, the button's alpha and
            // Enabled are left as they were.
            if (ViewModel.HasServiceError)
            {
                _continueButton.Alpha = 0.4f;
                _continueButton.Enabled = false;
            }
        }
    }
}
