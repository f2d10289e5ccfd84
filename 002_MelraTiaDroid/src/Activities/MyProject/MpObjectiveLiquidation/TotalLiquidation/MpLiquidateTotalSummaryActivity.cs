/*
 * Summary of a total liquidation that lets the user keep or delete the emptied goal.
 * DefineViewComponents finds the views and wires back, keep and delete to NavigateBack,
 * OnKeepObjective and OnDeleteObjective. UpdateContent writes the texts and, for a positive
 * target, fills one bar with the withdrawn amount against the target and leaves the bar for the
 * balance after empty. UpdateProgressBar fills a bar and sets its marker's width with the same
 * steps as the partial summary screen.
 */
using Android.App;
using Android.Widget;
using Android.Views;
using MelraTia.Droid.Activities.Base;
using MelraTia.Core.ViewModels.MyProject.MpLiquidation.MpObjectiveLiquidation.MpLiquidateTotal;
using Android.OS;
using System;
using Android.Content.PM;
using DorroVan;

namespace MelraTia.Droid.Activities.MyProject.MpObjectiveLiquidation.TotalLiquidation
{
    [Activity(Label = "MpLiquidateTotalSummaryActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpLiquidateTotalSummaryActivity : MyProjectBaseActivity<MpObjectiveLiquidateTotalSummaryViewModel>
    {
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
        private TextView _goalStateLabel;
        private TextView _goalBarName;
        /// <summary>
        /// Found by the continue_button id; its text and action are those for keeping the goal.
        /// </summary>
        private Button _keepButton;
        private TextView _afterProgressBarText;
        /// <summary>
        /// A TextView that acts as a button through its own click handler.
        /// </summary>
        private TextView _deleteButton;
        private TextView _buttonHint;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The layout is set before base.OnCreate, so the views exist from the moment the base
            // starts its own work.
            SetContentView(MelraTia.Droid.Resource.Layout.mp_liquidate_total_summary_screen_activity);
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
            _goalStateLabel = FindViewById<TextView>(Resource.Id.goal_state_label);
            _goalBarName = FindViewById<TextView>(Resource.Id.goal_name_text_bar);
            _keepButton = FindViewById<Button>(Resource.Id.continue_button);
            _deleteButton = FindViewById<TextView>(Resource.Id.delete_button);
            _afterProgressBarText = FindViewById<TextView>(Resource.Id.markers_explanation_text);
            _buttonHint = FindViewById<TextView>(Resource.Id.button_hint);

            _backButton.Click += BackButtonOnClick;
            _keepButton.Click += KeepButtonOnClick;
            _deleteButton.Click += DeleteButtonOnClick;
        }

        public override void UpdateContent()
        {
            _title.Text = ViewModel.SubtitleText;
            _goalName.Text = ViewModel.GoalName;
            _goalBarName.Text = ViewModel.GoalName;
            _goalStateLabel.Text = ViewModel.AfterText;
            _afterProgressBarText.Text = ViewModel.AfterProgressBarText;
            _buttonHint.Text = ViewModel.ConfirmationText;
            _keepButton.Text = ViewModel.KeepButtonText;
            _deleteButton.Text = ViewModel.DeleteButtonText;

            // The whole balance goes, so the bar of the balance before is filled against the
            // target and the bar after stays empty; a goal without a target has no bars to fill.
            var target = ViewModel.SelectedGoal?.GoalSettings?.TargetAmount ?? 0;
            // A target of zero would make the division below throw, so returning first avoids
            // that; the texts above are still set.
            if (target <= 0)
                return;
            // The whole balance is withdrawn, so LiquidatedAmount is the value before, and the
            // value after is fixed at 0.
            var balance = ViewModel.LiquidatedAmount ?? 0;
            int widthSpec = View.MeasureSpec.MakeMeasureSpec(Resources.DisplayMetrics.WidthPixels, MeasureSpecMode.Exactly);
            _secondMarkerText.Text = VMFormatter.ToAmountFormat(balance);
            _firstMarkerText.Text = VMFormatter.ToAmountFormat(0m);
            // A withdrawal of 600 against a target of 1000 gives 0.6, so progress is 60; amounts
            // above the target are capped at 1.
            UpdateProgressBar(_liquidatedBalanceBar, Math.Min(balance / target, 1), widthSpec, _secondMarker, _secondMarkerText);
            // A fraction of 0 leaves the bar empty; with density 2 and a 100 px label, the first
            // marker's width is 32 - 50 - 14 = -32, which becomes 0.
            UpdateProgressBar(_remainingBalanceBar, 0, widthSpec, _firstMarker, _firstMarkerText);
        }

        void BackButtonOnClick(object sender, EventArgs e)
        {
            ViewModel.NavigateBack();
        }

        void DeleteButtonOnClick(object sender, EventArgs e)
        {
            ViewModel.OnDeleteObjective();
        }

        void KeepButtonOnClick(object sender, EventArgs e)
        {
            ViewModel.OnKeepObjective();
        }

        /// <summary>
        /// Fills the bar to the fraction, truncated to hundredths, and sets the marker's width to
        /// fill width plus padding, minus half the label width and the margin, never below zero.
        /// </summary>
        private void UpdateProgressBar(ProgressBar progressBar, decimal progressPercentage, int widthSpec, View marker, View markerText)
        {
            int paddingBar = (int)(16f * Resources.DisplayMetrics.Density);
            int totalMargin = (int)(7f * Resources.DisplayMetrics.Density);

            progressBar.Progress = (int)(progressPercentage * 100);
            _progressBarContainer.Measure(widthSpec, 0);
            decimal widthBalanceAfter = _progressBarContainer.MeasuredWidth * progressPercentage;
            // The label is measured with its current text, so the amount written in UpdateContent
            // decides the offset.
            markerText.Measure(0, 0);
            int fixedWidthBalanceAfter = (int)(widthBalanceAfter + paddingBar - (markerText.MeasuredWidth / 2) - totalMargin);
            marker.LayoutParameters.Width = fixedWidthBalanceAfter >= 0 ? fixedWidthBalanceAfter : 0;
        }
    }
}
