/*
 * Completion screen after a total liquidation, sharing the layout of the partial one.
 * UpdateContent fills the title, amount and greeting texts, then asks the view model to go back to
 * the dashboard.
 */
using Android.App;
using Android.Widget;
using Android.OS;
using MelraTia.App;
using MelraTia.Core.ViewModels.MyProject.MpLiquidation.MpAccountLiquidation.MpLiquidateTotal;
using MelraTia.Droid.Activities.Base;

namespace MelraTia.Droid.Activities.MyProject.MpLiquidation.MpAccountLiquidation.TotalLiquidation
{
    [Activity(Label = "MpAccountLiquidationTotalCompleteActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpAccountLiquidationTotalCompleteActivity : MyProjectBaseActivity<MpAccountLiquidationTotalCompleteViewModel>
    {
        private TextView _liquidatedText;
        private TextView _liquidationAmount;
        private TextView _laterText;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.LiquidationTotalComplete);

            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// Replaces the base back behavior: it records the back press for analytics, then navigates
        /// to the management set-parameters screen through the app-wide service.
        /// </summary>
        public override void OnBackPressed()
        {
            EvreTor.Instance.AnalyticsService.BackPressed(ViewModel.AnalyticsScreenName);
            EvreTor.Instance.NavigationService.GoToMpManagementSetParameters();
        }

        public override void DefineViewComponents()
        {
            _liquidatedText = FindViewById<TextView>(Resource.Id.mpLiquidationTotalComplete_liquidatedText);
            _liquidationAmount = FindViewById<TextView>(Resource.Id.mpLiquidationTotalComplete_liquidationAmount);
            _laterText = FindViewById<TextView>(Resource.Id.mpLiquidationTotalComplete_progressPercentage);
        }

        public override void UpdateContent()
        {
            SetupView();
        }

        private void SetupView()
        {
            _liquidatedText.Text = ViewModel.LiquidatedTitle;
            _liquidationAmount.Text = ViewModel.LiquidatedAmountValue;
            _laterText.Text = ViewModel.LiquidatedGreet;
			// Heads to the dashboard where the partial screen heads to the integrated position,
			// and does so on every UpdateContent.
			ViewModel.GoToBackToDashboard();
        }
    }
}
