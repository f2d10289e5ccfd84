/*
 * Partial-liquidation confirmation screen built on the shared confirmation layout. It adds a
 * summary list, the insufficient-balance and cancel labels, and disables continue after a service
 * error.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.ObsaBex.CAPLiquidation.CapLiquidatePartial;
using MelraTia.Droid.OtherComponents.ObsaBex;

namespace MelraTia.Droid.Activities.ObsaBex.CAPLiquidation
{
    [Activity(Label = "CAProntoLiquidatePartialConfirmationActivity", Theme = "@style/CAProntoThemeNoActionBar")]
    public class CAProntoLiquidatePartialConfirmationActivity :
        CAProntoBaseConfirmationActivity<CapLiquidatePartialConfirmationViewModel>
    {
        private TotalReimburseSummaryAdapter _adapter;
        private TextView _infoBottom;
        private TextView _insufficientFoundsLabel;
        private TextView _summaryInfoLabel;
        private TextView _reimburseCancelLabel;
        private Button _continueButton;

        public override void UpdateContent()
        {
            base.UpdateContent();

            // A new adapter is built on every update from InfoList and the current
            // HasEnoughBalance, so the list reflects the view model each time.
            _adapter = new TotalReimburseSummaryAdapter(this, ViewModel.InfoList, ViewModel.HasEnoughBalance);

            RecyclerView.SetAdapter(_adapter);
            RecyclerView.SetLayoutManager(new LinearLayoutManager(this));

            // base.UpdateContent already reaches this override through the virtual SetupView, so
            // it runs twice per update.
            SetupView();
        }

        public override void DefineViewComponents()
        {
            base.DefineViewComponents();
            _infoBottom = FindViewById<TextView>(Resource.Id.capl_confirmation_reimburse_info_bottom);
            _insufficientFoundsLabel = FindViewById<TextView>(Resource.Id.capl_confirmation_insufficient_balance);
            _summaryInfoLabel = FindViewById<TextView>(Resource.Id.capl_confirmation_summary_info);
            _reimburseCancelLabel = FindViewById<TextView>(Resource.Id.capl_confirmation_reimburse_cancel);
            // The base class keeps the button and these labels private, so they are looked up
            // again here from the same ids.
            _continueButton = FindViewById<Button>(Resource.Id.capl_liquidate_partial_continue);
        }

        protected override void SetupView()
        {
            base.SetupView();

            _infoBottom.Visibility = ViewStates.Gone;
            _continueButton.Text = ViewModel.ButtonText;
            _insufficientFoundsLabel.Text = ViewModel.ErrorText;

            _reimburseCancelLabel.Text = ViewModel.GoBackToContractsText;
            _summaryInfoLabel.Text = ViewModel.InformationText;
            _summaryInfoLabel.Visibility = ViewStates.Visible;
            // The insufficient-balance message and the back-to-contracts label appear only when
            // the balance is not enough.
            _insufficientFoundsLabel.Visibility =
                ViewModel.HasEnoughBalance ? ViewStates.Gone : ViewStates.Visible;
            _reimburseCancelLabel.Visibility = ViewModel.HasEnoughBalance ? ViewStates.Gone : ViewStates.Visible;

            // A service error dims the continue button to 40% and disables it; this method has no
            // branch that enables it again.
            if (ViewModel.HasServiceError)
            {
                _continueButton.Alpha = 0.4f;
                _continueButton.Enabled = false;
            }
        }
    }
}
