/*
 * Shows an error screen for a partial liquidation, generic over a view model derived from
 * DPNetPartialLiquidationBaseErrorViewModel, so one layout can serve each concrete error. OnCreate
 * sets the layout before calling the base. DefineViewComponents then looks up the views and hands
 * over to SetupView, which fills every text from the view model and hooks the buttons. The back
 * and cancel buttons both call NavigateBack, and continue calls NavigateToTotalLiquidation.
 * Opening and finishing the screen each play their own slide animations.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using MelraTia.Core.ViewModels.DPNet.Error;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Helpers;
using System;

namespace MelraTia.Droid.Activities.DPNet.Error
{
    [Activity(Label = "DPNetPartialLiquidationBaseErrorActivity", Theme = "@style/DpNetThemeNoActionBar")]

    public class DPNetPartialLiquidationBaseErrorActivity<T> : DPNetBaseActivity<T> where T : DPNetPartialLiquidationBaseErrorViewModel, new()
    {
        private Button _backBtn, _cancelBtn, _continueBtn;
        private TextView _title, _errorTitle, _errorDescription, _errorConfirmExplanation, _errorCancelExplanation;

        /// <summary>
        /// The layout must be set before FindViewById can find any of these views, so it comes
        /// ahead of base.OnCreate.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.activity_partial_liquidation_error);
            base.OnCreate(savedInstanceState);
            // This runs after base.OnCreate, so this screen enters with push_up_in while the
            // screen it covers leaves with slide_left_down.
            OverridePendingTransition(Resource.Animation.push_up_in, Resource.Animation.slide_left_down);
        }

        public override void Finish()
        {
            base.Finish();
            // The closing animation is overridden just after base.Finish, so these two animations
            // replace the default ones when the screen closes.
            OverridePendingTransition(Resource.Animation.slide_left_down, Resource.Animation.slide_down_reverse);
        }

        public override void DefineViewComponents()
        {
            _backBtn = FindViewById<Button>(Resource.Id.ButtonLiquidationError);
            _title = FindViewById<TextView>(Resource.Id.TitleLiquidationError);
            _errorTitle = FindViewById<TextView>(Resource.Id.ErrorTitleLiquidationError);
            _errorDescription = FindViewById<TextView>(Resource.Id.ErrorDescriptionLiquidationError);
            _errorConfirmExplanation = FindViewById<TextView>(Resource.Id.ErrorConfirmExplanationLiquidationError);
            _errorCancelExplanation = FindViewById<TextView>(Resource.Id.ErrorCancelExplanationLiquidationError);
            _cancelBtn = FindViewById<Button>(Resource.Id.ButtonCancelLiquidationError);
            _continueBtn = FindViewById<Button>(Resource.Id.ButtonContinueLiquidationError);

            SetupView();
        }

        private void SetupView()
        {
            _title.Text = ViewModel.DPNetErrorTitle;

            // The error title row shows the total amount text from the view model, not a separate
            // title string.
            _errorTitle.Text = ViewModel.DPNetErrorTotalAmount;

            _errorDescription.Text = ViewModel.DPNetErrorDescription;

            // Builds one line from three parts: plain text plus a space, the bold part, then a
            // space and the tail. For parts "If", "confirm" and "you pay", it reads "If confirm
            // you pay" with only the middle word bold.
            _errorConfirmExplanation.Text = ViewModel.DPNetErrorConfirmDescription1 + " ";
            _errorConfirmExplanation.Append(SpannableStringHelper.SetLabelAsBold(ViewModel.DPNetErrorConfirmDescriptionBold));
            _errorConfirmExplanation.Append(" " + ViewModel.DPNetErrorConfirmDescription2);

            // Same pattern without a tail: plain text, a space, then the bold part.
            _errorCancelExplanation.Text = ViewModel.DPNetErrorCancelDescription + " ";
            _errorCancelExplanation.Append(SpannableStringHelper.SetLabelAsBold(ViewModel.DPNetErrorCancelDescriptionBold));

            _cancelBtn.Text = ViewModel.DPNetCancelBtnText;
            _continueBtn.Text = ViewModel.DPNetConfirmBtnText;

            _backBtn.Click += OnBackClick;
            _cancelBtn.Click += OnCancelClick;
            _continueBtn.Click += (sender, e) => ViewModel.NavigateToTotalLiquidation();
        }

        /// <summary>
        /// Nothing is refreshed here, because every text is set once in SetupView.
        /// </summary>
        public override void UpdateContent() { }

        /// <summary>
        /// Back and cancel do the same thing: both return through the view model's NavigateBack.
        /// </summary>
        void OnBackClick(object sender, System.EventArgs e) => ViewModel.NavigateBack();
        void OnCancelClick(object sender, System.EventArgs e) => ViewModel.NavigateBack();
    }
}
