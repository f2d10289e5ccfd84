/*
 * Row view for one transfer target goal. It shows the goal's name, a progress bar of its
 * completion and two amount labels: the balance riding above the bar at the progress point, and
 * the target after the bar. The adapter calls Bind with a callback, which the container's click
 * handler runs, and calls SetSelected from that callback to show the check image.
 * UpdateProgressBar measures the bar container at full screen width. It then sizes a spacer view
 * so the balance text is centred near the progress point.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.MyProject.MpTransfer;
using meltania.Proxies.MyProject;
using DorroVan;

namespace MelraTia.Droid.OtherComponents.MyProject.ViewHolders
{
    public class MpTransferObjectiveViewHolder : Android.Support.V7.Widget.RecyclerView.ViewHolder
    {
        private readonly Context _context;
        private readonly LinearLayout _viewHolderContainer;
        private readonly TextView _goalName;
        private readonly ImageView _goalSelected;
        /// <summary>
        /// A spacer whose width pushes the balance label along the bar. UpdateProgressBar sets that
        /// width.
        /// </summary>
        private readonly View _firstMarker;
        private readonly TextView _firstMarkerText;
        private readonly ImageView _firstMarkerArrow;
        private readonly RelativeLayout _progressBarContainer;
        private readonly TextView _afterProgressBarText;
        private readonly ProgressBar _remainingBalanceBar;
        private readonly MpTransferObjectiveSelectionViewModel _viewModel;
        /// <summary>
        /// Replaced on every Bind, so the single click handler always runs the callback of the goal
        /// shown now.
        /// </summary>
        private Action _onObjectiveSelected;

        public MpTransferObjectiveViewHolder(View itemView,MpTransferObjectiveSelectionViewModel viewModel) : base(itemView)
        {
            _context = itemView.Context;
            _viewHolderContainer = itemView.FindViewById<LinearLayout>(Resource.Id.cnt_viewHolderContainer);
            _goalName = itemView.FindViewById<TextView>(Resource.Id.txct_sellGoalsItemListName);
            _goalSelected = itemView.FindViewById<ImageView>(Resource.Id.img_sellGoalsItemGoalSelected);
            _firstMarker = itemView.FindViewById<View>(Resource.Id.cnt_sellGoalsItemListFstMarker);
            _firstMarkerText = itemView.FindViewById<TextView>(Resource.Id.txct_sellGoalsItemListFstMarkerText);
            _firstMarkerArrow = itemView.FindViewById<ImageView>(Resource.Id.img_sellGoalsItemFstMarkerArrow);
            _progressBarContainer = itemView.FindViewById<RelativeLayout>(Resource.Id.relL_progressBarContainer);
            _remainingBalanceBar = itemView.FindViewById<ProgressBar>(Resource.Id.pb_sellGoalsItemListRemainingBalance);
            _afterProgressBarText = itemView.FindViewById<TextView>(Resource.Id.txct_sellGoalsItemListRemMarkerText);
            _viewModel = viewModel;
        }

        /// <summary>
        /// Shows the goal's name, its balance on the bar of its completion and its target; a tap
        /// on the row runs onObjectiveSelected.
        /// </summary>
        public void Bind(GoalDto goal, Action onObjectiveSelected)
        {
            _onObjectiveSelected = onObjectiveSelected;
            // Removing before adding keeps one handler even when the holder is rebound.
            _viewHolderContainer.Click -= ViewHolderContainerOnClick;
            _viewHolderContainer.Click += ViewHolderContainerOnClick;

            _goalName.Text = goal.Name;
            _firstMarkerText.Text = VMFormatter.ToAmountFormat(goal.Balance);
            _afterProgressBarText.Text = VMFormatter.ToAmountFormat(goal.GoalSettings?.TargetAmount);

            int widthSpec = View.MeasureSpec.MakeMeasureSpec(_context.Resources.DisplayMetrics.WidthPixels, MeasureSpecMode.Exactly);
            // Completion is capped at 1 and a null ratio is treated as 0, so the marker never goes
            // past the bar's end.
            UpdateProgressBar(_remainingBalanceBar, Math.Min(goal.CompletionRatio ?? 0, 1), widthSpec, _firstMarker, _firstMarkerText);
        }

        public void SetSelected(bool selected)
        {
            _viewHolderContainer.Selected = selected;
            // Invisible rather than Gone keeps the check image's space reserved in the row.
            _goalSelected.Visibility = selected ? ViewStates.Visible : ViewStates.Invisible;
        }

        private void ViewHolderContainerOnClick(object sender, EventArgs e)
        {
            _onObjectiveSelected?.Invoke();
        }

        // Updates the progress bar's and the user's balance msg offset to show a percentage
        private void UpdateProgressBar(ProgressBar progressBar, decimal progressPercentage, int widthSpec, View marker, View markerText)
        {
            int markerArrowOffset = (int)(16 * _context.Resources.DisplayMetrics.Density);
            // Progress is the ratio times 100, truncated, so a ratio of 0.456 gives 45.
            progressBar.Progress = (int)(progressPercentage * 100);
            // The container is measured at exactly the screen width. A height spec of 0 means
            // unspecified.
            _progressBarContainer.Measure(widthSpec, 0);
            decimal progressMarkerOffset = _progressBarContainer.MeasuredWidth * progressPercentage;
            markerText.Measure(0, 0);
            // Example: a 1000 px container, completion 0.4, density 2 and a 120 px label give 400
            // + 32 - 60 = 372 px of spacer. A negative result is clamped to 0.
            var width = (int)(progressMarkerOffset + markerArrowOffset - (markerText.MeasuredWidth / 2));
            marker.LayoutParameters.Width = width >= 0 ? width : 0;
        }
    }
}
