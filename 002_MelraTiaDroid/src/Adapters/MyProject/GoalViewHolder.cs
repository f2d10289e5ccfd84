/*
 * Holds and wires up one goal row in the objectives list. The constructor caches every child view.
 * The adapter calls BindClick with the view model on each bind and RemoveBindings when the row is
 * recycled, so a row keeps at most one subscription per handler. Click handlers subtract 1 from
 * AdapterPosition to get the goal index, because position 0 is the header row, and pass that index
 * to the view model's navigation methods. The more button opens a popup menu for renaming the
 * goal, changing its category or changing its photo.
 */
using System;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.MyProject;
using FFImageLoading.Views;

namespace MelraTia.Droid.Adapters.MyProject
{
    public class GoalViewHolder : RecyclerView.ViewHolder
    {
        public TextView GoalTitle;
        public ImageView More;
        public TextView GoalValue;
        public TextView GoalDuration;
        public TextView ReinforcementValue;

        public ImageViewAsync GoalImageView;

        public LinearLayout CategoryLayout;
        public ImageView CategoryImageView;
        public TextView GoalCategoryLabel;

        public LinearLayout HorizontalGoalLayout;

        public LinearLayout HorizontalChartLayout;
        public ImageView TriangleMarkerImage;
        public TextView MarkerText;
        public TextView BottomChartText;
        public ImageView ProgressBar;

        public View TextMarker;
        public View ArrowMarker;
        public ImageView BackgroundProgressbar;
        public TextView reinforcementTextEmpty;

        /// <summary>
        /// Set by BindClick and cleared by RemoveBindings. Handlers read it, so they are only
        /// attached while it is set.
        /// </summary>
        private MpObjectivesViewModel _viewModel;

        public GoalViewHolder(View itemView) : base(itemView)
        {
            GoalTitle = itemView.FindViewById<TextView>(Resource.Id.goal_title_text);
            GoalValue = itemView.FindViewById<TextView>(Resource.Id.goal_value_text);
            More = itemView.FindViewById<ImageView>(Resource.Id.goal_more_button);
            GoalDuration = itemView.FindViewById<TextView>(Resource.Id.goal_duration_time);
            ReinforcementValue = itemView.FindViewById<TextView>(Resource.Id.reinforcement_value);

            GoalImageView = itemView.FindViewById<ImageViewAsync>(Resource.Id.goal_icon);

            CategoryImageView = itemView.FindViewById<ImageView>(Resource.Id.goal_category_image);
            GoalCategoryLabel = itemView.FindViewById<TextView>(Resource.Id.goal_category_label);

            HorizontalGoalLayout = itemView.FindViewById<LinearLayout>(Resource.Id.goal_item_horizontal_layout);

            HorizontalChartLayout = itemView.FindViewById<LinearLayout>(Resource.Id.goal_horizontal_chart_layout);
            TriangleMarkerImage = itemView.FindViewById<ImageView>(Resource.Id.triangle_marker);
            MarkerText = itemView.FindViewById<TextView>(Resource.Id.amount_marker);
            BottomChartText = itemView.FindViewById<TextView>(Resource.Id.goal_horizontal_chart_label);
            ProgressBar = itemView.FindViewById<ImageView>(Resource.Id.progress_bar);
            BackgroundProgressbar = itemView.FindViewById<ImageView>(Resource.Id.background_progress_bar);
            ArrowMarker = itemView.FindViewById<View>(Resource.Id.arrow_marker);
            TextMarker = itemView.FindViewById<View>(Resource.Id.text_marker);

            reinforcementTextEmpty = itemView.FindViewById<TextView>(Resource.Id.reinforcement_text_empty);
        }

        /// <summary>
        /// Unsubscribing before subscribing keeps a single handler attached when the same holder is
        /// bound again without being recycled in between.
        /// </summary>
        public void BindClick(MpObjectivesViewModel viewModel)
        {
            _viewModel = viewModel;

            More.Click -= MoreOnClick;
            More.Click += MoreOnClick;

            HorizontalGoalLayout.Clickable = true;
            HorizontalGoalLayout.Click -= HorizontalGoalLayoutOnClick;
            HorizontalGoalLayout.Click += HorizontalGoalLayoutOnClick;
        }

        private void HorizontalGoalLayoutOnClick(object sender, EventArgs e)
        {
            // RecyclerView reports NoPosition (-1) while a row is being removed or before a
            // pending layout places it. Indexing with it would read Goals[-2].
            if (AdapterPosition == RecyclerView.NoPosition)
                return;
            // Position 1 is the first goal, so position 3 maps to Goals[2].
            var goal = _viewModel.Goals[AdapterPosition-1];
            _viewModel.GoToObjectiveDetailed(goal);
        }

        public void RemoveBindings()
        {
            _viewModel = null;

            More.Click -= MoreOnClick;
            HorizontalGoalLayout.Click -= HorizontalGoalLayoutOnClick;
        }

        private void MoreOnClick(object sender, EventArgs e)
        {
            // A new popup is built on every tap, anchored to the more button, with the three
            // options added in group 0.
            var popup = new Android.Support.V7.Widget.PopupMenu(ItemView.Context, More);

            popup.Menu.Add(0, Resource.Id.goal_more_options_change_name, 0, _viewModel.ChangeNameText);
            popup.Menu.Add(0, Resource.Id.goal_more_options_change_category, 0, _viewModel.ChangeCategoryText);
            popup.Menu.Add(0, Resource.Id.goal_more_options_change_photo, 0, _viewModel.ChangePhotoText);

            popup.MenuItemClick -= PopupOnMenuItemClick;
            popup.MenuItemClick += PopupOnMenuItemClick;

            popup.Show();
        }

        private void PopupOnMenuItemClick(object sender, Android.Support.V7.Widget.PopupMenu.MenuItemClickEventArgs e)
        {
            // Checked again here because the row may have moved or been removed while the menu was
            // open.
            if (AdapterPosition == RecyclerView.NoPosition)
                return;
            // Each option passes the goal index, AdapterPosition minus 1, to the view model.
            switch (e.Item.ItemId)
            {
                case Resource.Id.goal_more_options_change_name:
                    _viewModel.GoToChangeName(AdapterPosition - 1);
                    break;
                case Resource.Id.goal_more_options_change_category:
                    _viewModel.GoToChangeCategory(AdapterPosition - 1);
                    break;
                case Resource.Id.goal_more_options_change_photo:
                    // The current picture is cleared before moving to the photo screen, so the row
                    // shows no image until the photo is loaded again.
                    GoalImageView.SetImageDrawable(null);
                    _viewModel.GoToChangePhoto(AdapterPosition - 1);
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

        }
    }
}
