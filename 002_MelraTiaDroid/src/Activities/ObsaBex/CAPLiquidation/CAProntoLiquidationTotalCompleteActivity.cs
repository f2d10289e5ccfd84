/*
 * Shows the result of a total liquidation. The screen has a title built from four strings with two
 * in bold, the amount, a greeting, a subtitle and a continue button that calls GoBackCredits on
 * the view model. SetupView runs once after the views are found and again on each UpdateContent.
 */
using Android.App;
using Android.Widget;
using MelraTia.Core.ViewModels.ObsaBex.CAPLiquidation.CapLiquidateTotal;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Helpers;

namespace MelraTia.Droid.Activities.ObsaBex.CAPLiquidation
{
    [Activity(Label = "CAProntoLiquidationTotalCompleteActivity", Theme = "@style/CAProntoThemeNoActionBar")]
    public class CAProntoLiquidationTotalCompleteActivity :
        CAProntoBaseActivity<CapLiquidateTotalCompleteViewModel>
    {
        TextView _liquidatedText;
        TextView _liquidationAmount;
        TextView _laterText;
        TextView _liquidationInfo;
        Button _continue;
        
        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.activity_capronto_management_complete);
            base.OnCreate(savedInstanceState);
        }
        
        public override void DefineViewComponents()
        {
            _liquidatedText = FindViewById<TextView>(Resource.Id.textview_viewcapronto_liquidation_title);
            _liquidationAmount = FindViewById<TextView>(Resource.Id.textview_viewcapronto_liquidation_amount);
            _laterText = FindViewById<TextView>(Resource.Id.textview_viewcapronto_liquidation_later);
            _liquidationInfo = FindViewById<TextView>(Resource.Id.textview_viewcapronto_liquidation_info);
            _continue = FindViewById<Button>(Resource.Id.button_account_and_continue);
            // Removing before adding leaves exactly one handler even if DefineViewComponents runs
            // again.
            _continue.Click -= ContinueClick;
            _continue.Click += ContinueClick;
            SetupView();
        }

        public override void UpdateContent()
        {
            SetupView();
        }

        private void ContinueClick(object sender, System.EventArgs e)
        {
             ViewModel.GoBackCredits();
        }
        
        void SetupView()
        {
            // Clearing first makes the appends rebuild the title rather than extend it. With
            // Title1Text "A", Title1BoldText "B", Title2Text "C" and Title2BoldText "D", the label
            // reads "A B C D" with B and D bold.
            _liquidatedText.Text = string.Empty;
            _liquidatedText.Append(ViewModel.Title1Text + " ");
            _liquidatedText.Append(SpannableStringHelper.SetLabelAsBold(ViewModel.Title1BoldText));
            _liquidatedText.Append(" " + ViewModel.Title2Text + " ");
            _liquidatedText.Append(SpannableStringHelper.SetLabelAsBold(ViewModel.Title2BoldText));
            _liquidationAmount.Text = ViewModel.AmountText;
            // The label named _laterText receives the greeting text.
            _laterText.Text = ViewModel.GreetText;
            _liquidationInfo.Text = ViewModel.SubtitleText;
            _continue.Text = ViewModel.ButtonText;
        }
    }
}
