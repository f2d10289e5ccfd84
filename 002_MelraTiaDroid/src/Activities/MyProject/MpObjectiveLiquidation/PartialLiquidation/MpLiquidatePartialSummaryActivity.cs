/*
 * Summary shown before a partial liquidation is confirmed. DefineViewComponents finds the views
 * and wires back and continue to NavigateBack and GoToMpObjectiveLiquidatePartialConfirmation.
 * UpdateContent writes the texts and then, only for a positive target, sets two bars: the goal's
 * balance before the withdrawal and what remains after, each as a share of the target.
 * UpdateProgressBar fills a bar and sets its marker view's width from the fill.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using MelraTia.Droid.Activities.Base;
using MelraTia.Core.ViewModels.MyProject.MpLiquidation.MpObjectiveLiquidation.MpLiquidatePartial;
using Android.Widget;
using Android.Views;
using DorroVan;

namespace MelraTia.Droid.Activities.MyProject.MpObjectiveLiquidation.PartialLiquidation
{
    [Activity(Label = "MpLiquidatePartialSummaryActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpLiquidatePartialSummaryActivity : MyProjectBaseActivity<MpObjectiveLiquidatePartialSummaryViewModel>
    {
        /// <summary>
        /// Marker views whose widths UpdateProgressBar sets: the first goes with the
        /// remaining-balance bar, the second with the bar for the balance before.
        /// </summary>
        private View _firstMarker;
        private View _secondMarker;
        private ProgressBar _remainingBalanceBar;
        private ProgressBar _liquidatedBalanceBar;
        private RelativeLayout _progressBarContainer;
        private TextView _firstMarkerText;
        private ImageView _firstMarkerArrow;
        private TextView _secondMarkerText;
        private ImageView _secondMarkerArrow;
        private ImageButton _backButton;
        private TextView _goalName;
        private TextView _title;
        private TextView _accountLabel;
        private TextView _accountNumber;
        private TextView _liquidateAmount;
        private TextView _liquidateDescription;
        private TextView _goalStateLabel;
        private TextView _goalBarName;
        private Button _continueButton;
        private TextView _afterProgressBarText;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(MelraTia.Droid.Resource.Layout.mp_liquidate_partial_summary_screen_activity);
            base.OnCreate(savedInstanceState);
        }

        public override void DefineViewComponents()
        {
            _firstMarker = FindViewById<View>(Resource.Id.first_marker);
            _secondMarker = FindViewById<View>(Resource.Id.second_marker);
            _remainingBalanceBar = FindViewById<ProgressBar>(Resource.Id.remaining_balance_bar);
            _liquidatedBalanceBar = FindViewById<ProgressBar>(Resource.Id.liquidate_balance_bar);
            _progressBarContainer = FindViewById<RelativeLayout>(Resource.Id.progress_bar_container);
            _firstMarkerText = FindViewById<TextView>(Resource.Id.first_marker_text);
            _firstMarkerArrow = FindViewById<ImageView>(Resource.Id.first_marker_arrow);
            _secondMarkerText = FindViewById<TextView>(Resource.Id.second_marker_text);
            _secondMarkerArrow = FindViewById<ImageView>(Resource.Id.second_marker_arrow);
            _backButton = FindViewById<ImageButton>(Resource.Id.back_button_mp);
            _goalName = FindViewById<TextView>(Resource.Id.goal_name_text);
            _title = FindViewById<TextView>(Resource.Id.subtitle_text);
            _accountLabel = FindViewById<TextView>(Resource.Id.account_label_text);
            _accountNumber = FindViewById<TextView>(Resource.Id.account_number_text);
            _liquidateAmount = FindViewById<TextView>(Resource.Id.liquidate_amount_text);
            _liquidateDescription = FindViewById<TextView>(Resource.Id.liquidate_information_text);
            _goalStateLabel = FindViewById<TextView>(Resource.Id.goal_state_label);
            _goalBarName = FindViewById<TextView>(Resource.Id.goal_name_text_bar);
            _continueButton = FindViewById<Button>(Resource.Id.continue_button);
            _afterProgressBarText = FindViewById<TextView>(Resource.Id.markers_explanation_text);

            _continueButton.Click += ContinueButtonOnClick;
            _backButton.Click += BackButtonOnClick;
        }

        public override void UpdateContent()
        {
            _title.Text = ViewModel.SubtitleText;
            _goalName.Text = ViewModel.GoalName;
            _goalBarName.Text = ViewModel.GoalName;
            _accountLabel.Text = ViewModel.AccountText;
            _accountNumber.Text = ViewModel.AccountNumber;
            // The same LiquidatedAmount is subtracted from the balance below to get what remains.
            _liquidateAmount.Text = VMFormatter.ToAmountFormat(ViewModel.LiquidatedAmount);
            _liquidateDescription.Text = ViewModel.InformationText;
            _goalStateLabel.Text = ViewModel.AfterTitleText;
            _afterProgressBarText.Text = ViewModel.AfterProgressBarText;
            _continueButton.Text = ViewModel.ButtonText;

            // The bars show the balance before and after the withdrawal as shares of the target;
            // a goal without a target has no bars to fill.
            var target = ViewModel.SelectedGoal?.GoalSettings?.TargetAmount ?? 0;
            // A target of zero would make the divisions below throw, because decimal division by
            // zero throws, so returning first avoids that; the texts above are still set.
            if (target <= 0)
                return;
            // A missing balance or amount counts as 0; a balance of 800 and a withdrawal of 300
            // leave 500.
            var balance = ViewModel.SelectedGoal.Balance ?? 0;
            var remaining = balance - (ViewModel.LiquidatedAmount ?? 0);
            // Both bars use one exact spec of the full screen width, so the container is measured
            // the same way for each bar.
            int widthSpec = View.MeasureSpec.MakeMeasureSpec(Resources.DisplayMetrics.WidthPixels, MeasureSpecMode.Exactly);
            _secondMarkerText.Text = VMFormatter.ToAmountFormat(balance);
            _firstMarkerText.Text = VMFormatter.ToAmountFormat(remaining);
            // With a target of 1000, a balance of 800 gives 0.8 (progress 80) and a remainder of
            // 500 gives 0.5 (progress 50); Min caps the fraction at 1, so 1500 fills the bar
            // without overshooting.
            UpdateProgressBar(_liquidatedBalanceBar, Math.Min(balance / target, 1), widthSpec, _secondMarker, _secondMarkerText);
            UpdateProgressBar(_remainingBalanceBar, Math.Min(remaining / target, 1), widthSpec, _firstMarker, _firstMarkerText);
        }

        void BackButtonOnClick(object sender, EventArgs e)
        {
            ViewModel.NavigateBack();
        }

        void ContinueButtonOnClick(object sender, EventArgs e)
        {
            ViewModel.GoToMpObjectiveLiquidatePartialConfirmation();
        }

        private void UpdateProgressBar(ProgressBar progressBar, decimal progressPercentage, int widthSpec, View marker, View markerText)
        {
            // 16 dp and 7 dp are turned into pixels by multiplying by the density and truncating;
            // density 2 gives 32 and 14.
            int paddingBar = (int)(16f * Resources.DisplayMetrics.Density);
            int totalMargin = (int)(7f * Resources.DisplayMetrics.Density);
            decimal widthBalanceAfter;

            // The fraction is scaled to hundredths and truncated, so 0.555 gives 55.
            progressBar.Progress = (int)(progressPercentage * 100);
            _progressBarContainer.Measure(widthSpec, 0);
            widthBalanceAfter = _progressBarContainer.MeasuredWidth * progressPercentage;
            // Unspecified specs let the label report its natural width for its current text, which
            // is why the callers set the marker text first.
            markerText.Measure(0, 0);
            // A 1000 px container, fraction 0.5, density 2 and a 120 px label give 500 + 32 - 60 -
            // 14 = 458 px; the integer division rounds odd label widths down.
            int fixedWidthBalanceAfter = (int)(widthBalanceAfter + paddingBar - (markerText.MeasuredWidth / 2) - totalMargin);
            // A small fraction with a wide label gives a negative value, which becomes zero width.
            marker.LayoutParameters.Width = fixedWidthBalanceAfter >= 0 ? fixedWidthBalanceAfter : 0;
        }
    }
}
