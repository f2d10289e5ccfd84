/*
 * Shows the result of a partial liquidation. The title is built from four view-model strings, two
 * of them in bold. The amount, contract subtitle and button text are copied in, and the continue
 * button returns to the credit detail. SetupView runs once after the views are found and again on
 * each UpdateContent, so it has to stay repeatable.
 */
using Android.App;
using Android.Widget;
using MelraTia.Core.ViewModels.ObsaBex.CAPLiquidation.CapLiquidatePartial;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Helpers;

namespace MelraTia.Droid.Activities.ObsaBex.CAPLiquidation
{
    [Activity(Label = "CAProntoLiquidationPartialCompleteActivity", Theme = "@style/CAProntoThemeNoActionBar")]
    public class CAProntoLiquidationPartialCompleteActivity :
        CAProntoBaseActivity<CapLiquidatePartialCompleteViewModel>
    {
        TextView _liquidatedText;
        TextView _liquidationAmount;
        TextView _laterText;
        TextView _liquidationContract;
        Button _continueBtn;

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.activity_capronto_management_complete_partial);
            base.OnCreate(savedInstanceState);
        }
        
        public override void DefineViewComponents()
        {
            _liquidatedText = FindViewById<TextView>(Resource.Id.textview_viewcapronto_liquidation_title);
            _liquidationAmount = FindViewById<TextView>(Resource.Id.textview_viewcapronto_liquidation_amount);
            _laterText = FindViewById<TextView>(Resource.Id.textview_viewcapronto_liquidation_later);
            _liquidationContract = FindViewById<TextView>(Resource.Id.textview_viewcapronto_liquidation_contracts);
            _continueBtn = FindViewById<Button>(Resource.Id.button_account_and_continue);
            SetupView();
        }

        public override void UpdateContent()
        {
            SetupView();
        }
        
        void SetupView()
        {
            // Assigning Text resets the label before the appends, so repeated runs don't pile up
            // text. With TitleText1 "A", TitleTextBold1 "B", TitleText2 "C" and TitleTextBold2
            // "D", the label reads "A B C D" with B and D bold.
            _liquidatedText.Text = ViewModel.TitleText1 + " ";
            _liquidatedText.Append(SpannableStringHelper.SetLabelAsBold(ViewModel.TitleTextBold1));
            _liquidatedText.Append(" " + ViewModel.TitleText2 + " ");
            _liquidatedText.Append(SpannableStringHelper.SetLabelAsBold(ViewModel.TitleTextBold2));
            _liquidationAmount.Text = ViewModel.AmountText;
            _liquidationContract.Text = ViewModel.SubtitleText;
            _continueBtn.Text = ViewModel.ButtonText;
            // Removing before adding keeps exactly one handler however often SetupView runs.
            _continueBtn.Click -= ContinueBtnClick;
            _continueBtn.Click += ContinueBtnClick;
        }

        void ContinueBtnClick(object sender, System.EventArgs e) => ViewModel.GoBackToCreditDetail();
    }
}
