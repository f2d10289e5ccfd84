/*
 * Lets the user choose between total and partial liquidation. After the layout is set,
 * DefineViewComponents finds the views, attaches handlers and fills the texts, while UpdateContent
 * refreshes only the texts. Taps on the two option layouts call NavigateNextTotal or
 * NavigateNextPartial, and the info icon calls ShowHelp. The close button and the system back key
 * both call NavigateBack, so each exit shown here goes through the view model.
 */
using Android.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using MelraTia.App;
using MelraTia.Core.ViewModels.ObsaBex.CAPLiquidation;
using MelraTia.Droid.Activities.Base;

namespace MelraTia.Droid.Activities.ObsaBex.CAPLiquidation
{
    [Activity(Label = "CAProntoLiquidationSelectionActivity", Theme = "@style/CAProntoThemeNoActionBar")]
    public class CAProntoLiquidationSelectionActivity :
        CAProntoBaseActivity<CapLiquidationSelectionViewModel>
    {        
        ImageButton _closeButton;
        
        TextView _titleText;
        TextView _capLiquidateLabel;
        TextView _capLiquidateDescription;
        TextView _capLiquidateTotalText;
        TextView _capLiquidateParcialText;
        
        ImageView _capLiquidateInfo;
        
        LinearLayout _capLiquidateTotalLayout;
        LinearLayout _capLiquidatePartialLayout;
        
        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.activity_capronto_liquidation_selection);
            base.OnCreate(savedInstanceState);
        }
        
        public override void DefineViewComponents()
        {
            _closeButton = FindViewById<ImageButton>(Resource.Id.capronto_liquidation_selection_close_imageView);
            _titleText = FindViewById<TextView>(Resource.Id.capronto_liquidation_selection_title_textView);
            _capLiquidateLabel = FindViewById<TextView>(Resource.Id.textview_viewcapronto_liquidate_title);
            _capLiquidateInfo = FindViewById<ImageView>(Resource.Id.textview_viewcapronto_liquidate_title_info);
            _capLiquidateDescription = FindViewById<TextView>(Resource.Id.textview_viewcapronto_liquidate_description);
            _capLiquidateTotalLayout = FindViewById<LinearLayout>(Resource.Id.capronto_total_liquidation_linearlayout);
            _capLiquidatePartialLayout = FindViewById<LinearLayout>(Resource.Id.capronto_partial_liquidation_linearlayout);
            _capLiquidateTotalText = FindViewById<TextView>(Resource.Id.capronto_total_liquidation_text);
            _capLiquidateParcialText = FindViewById<TextView>(Resource.Id.capronto_partial_liquidation_text);
            // The info icon is an ImageView, and its click opens the view model's help.
            _capLiquidateInfo.Click += (object sender, System.EventArgs args) => ViewModel.ShowHelp();
            _closeButton.Click += CloseButtonOnClick;
            // The whole option rows take the tap, not just their text labels.
            _capLiquidateTotalLayout.Click += CapLiquidateTotalLayoutOnClick;
            _capLiquidatePartialLayout.Click += CapLiquidatePartialLayoutOnClick;
            SetupView();
        }

        public override void UpdateContent()
        {
            SetupView();
        }

        void CloseButtonOnClick(object sender, System.EventArgs e)
        {
            ViewModel.NavigateBack();
        }
        
        void CapLiquidateTotalLayoutOnClick(object sender, System.EventArgs e)
        {
            ViewModel.NavigateNextTotal();
        }
        void CapLiquidatePartialLayoutOnClick(object sender, System.EventArgs e)
        {
            ViewModel.NavigateNextPartial();
        }
        
        /// <summary>
        /// base.OnBackPressed is not called, so the default back handling never finishes the
        /// activity; leaving is left to NavigateBack.
        /// </summary>
        public override void OnBackPressed()
        {
            ViewModel.NavigateBack();
        }

        /// <summary>
        /// Copies texts only and attaches no handlers, so repeated runs from UpdateContent don't
        /// stack click subscriptions.
        /// </summary>
        void SetupView()
        {
            _titleText.Text = ViewModel.Title;
            _capLiquidateLabel.Text = ViewModel.SubtitleText;
            _capLiquidateDescription.Text = ViewModel.DescriptionText;
            _capLiquidateTotalText.Text = ViewModel.LiquidateTotalButtonText;
            _capLiquidateParcialText.Text = ViewModel.LiquidatePartialButtonText;
        }
    }
}
