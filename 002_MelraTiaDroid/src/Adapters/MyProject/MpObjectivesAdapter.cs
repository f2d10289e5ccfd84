/*
 * Feeds the objectives screen's RecyclerView. Position 0 is always a header row for creating a new
 * objective, and each later position shows the goal one index lower in the view model's Goals
 * list. GetItemViewType picks the row kind from the position, OnCreateViewHolder inflates the
 * matching layout, and OnBindViewHolder fills it from the view model. Goal rows get colours from
 * their category, formatted amounts, a progress bar and marker sized in pixels from the screen
 * width, and an asynchronously loaded photo. Recycled goal rows drop their click bindings.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using MelraTia.App;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.MyProject;
using MelraTia.Droid.Activities.MyProject;
using MelraTia.Droid.OtherComponents.MyProject.Helpers;
using meltania.Proxies.MyProject;
using FFImageLoading;
using FFImageLoading.Cache;
using FFImageLoading.Work;
using ImageService = FFImageLoading.ImageService;
using DorroVan;
using static Android.Views.View;
using static MelraTia.Core.Utils.MpObjectiveCategoryHelper;

namespace MelraTia.Droid.Adapters.MyProject
{
    public class MpObjectivesAdapter : RecyclerView.Adapter
    {
        private readonly Context _context;
        private readonly MpObjectivesViewModel _viewModel;

        public MpObjectivesAdapter(Context context, MpObjectivesViewModel viewModel)
        {
            _viewModel = viewModel;
            _context = context;
        }

        /// <summary>
        /// The header row is counted even when Goals is null or empty, so three goals give four
        /// rows.
        /// </summary>
        public override int ItemCount => _viewModel.Goals != null ? _viewModel.Goals.Count + 1: 1;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var objectiveItemView = GetItemViewType(position);

            switch (objectiveItemView)
            {
                case (int)ViewHolderType.CreateObjectiveViewHolderType:
                    var createObjectiveVH = (CreateObjectiveViewHolder)holder;

                    SetCreateObjectiveViewHolderData(createObjectiveVH);

                    break;
                case (int)ViewHolderType.ObjectiveViewHolderType:
                    var goal = _viewModel.Goals[position - 1];

                    var goalVh = (GoalViewHolder)holder;

                    SetObjectiveViewHolderData(goalVh, goal, position);

                    break;
            }
        }

        public override void OnViewRecycled(Java.Lang.Object holder)
        {
            // Detaches the click handlers and the view model reference from goal rows. The header
            // row keeps its handler, which is replaced on its next bind.
            if (holder is GoalViewHolder holder1)
            {
                holder1.RemoveBindings();
            }

            base.OnViewRecycled(holder);
        }

        private void SetCreateObjectiveViewHolderData(CreateObjectiveViewHolder vh)
        {
            vh.CreateObjectiveText.Text = _viewModel.CreateObjectiveText.ToUpper();

            // Removing before adding keeps one handler when the header is rebound.
            vh.CreateObjectiveLayout.Click -= CreateObjectiveClick;
            vh.CreateObjectiveLayout.Click += CreateObjectiveClick;

            vh.NumbersText1.Text = _viewModel.NumbersText1;
            vh.NumbersText2.Text = _viewModel.NumbersText2;
            vh.WarningText1.Text = _viewModel.WarningText1;
            vh.WarningText2.Text = _viewModel.WarningText2;

            // At or above the limit, the button is greyed out and the warning block replaces the
            // numbers block. Below it, the default look is set again, because a reused header may
            // still carry the limited state.
            if (_viewModel.Goals != null && _viewModel.Goals.Count >= EvreTor.Instance.MaxGoals)
            {
                vh.CreateObjectiveButton.SetColorFilter(new Color(ContextCompat.GetColor(_context, Resource.Color.blue_text_10_shaded_dark)), PorterDuff.Mode.SrcIn);
                vh.CreateObjectiveText.SetTextColor(new Color(ContextCompat.GetColor(_context, Resource.Color.blue_text_10_shaded_dark)));
                // Set after the handler is attached, because attaching a click listener makes an
                // Android view clickable again.
                vh.CreateObjectiveLayout.Clickable = false;

                vh.NumbersLayout.Visibility = ViewStates.Gone;
                vh.WarningLayout.Visibility = ViewStates.Visible;
            }
            else
            {
                vh.CreateObjectiveButton.SetColorFilter(new Color(ContextCompat.GetColor(_context, Resource.Color.black)), PorterDuff.Mode.SrcIn);
                vh.CreateObjectiveText.SetTextColor(new Color(ContextCompat.GetColor(_context, Resource.Color.black)));
                vh.CreateObjectiveLayout.Clickable = true;

                vh.NumbersLayout.Visibility = ViewStates.Visible;
                vh.WarningLayout.Visibility = ViewStates.Gone;
            }
        }

        private void SetObjectiveViewHolderData(GoalViewHolder vh, GoalDto goal, int position)
        {
            var maxRatio = 1;

            // The context must be an MpObjectivesActivity, because the colour lookup and every
            // width calculation below go through this cast.
            var myProActivity = _context as MpObjectivesActivity;
            // new Guid throws if CategoryId is null or not a valid GUID string.
            var category = EvreTor.Instance.MyProjectCategories.Find(c => c.Id == new Guid(goal.CategoryId));

            // Colours and the category icon are set only when a matching category with a type is
            // found.
            if (category?.Type != null)
            {
                var color = new Color(ContextCompat.GetColor(myProActivity, MyProjectHelper.GetCategoryColor((CategoryType)category.Type)));

                vh.TriangleMarkerImage.SetColorFilter(color);
                vh.ProgressBar.SetColorFilter(color);
                vh.CategoryImageView.SetImageDrawable(ContextCompat.GetDrawable(_context, MyProjectHelper.GetDrawableForCategoryBlack(GetCategoryType(goal))));
                vh.CategoryImageView.SetColorFilter(color);
            }

            vh.GoalTitle.Text = !string.IsNullOrEmpty(goal.Name) ? goal.Name : "";
            vh.GoalCategoryLabel.Text = GetTextFrom(GetCategoryType(goal));

            vh.BindClick(_viewModel);

            vh.GoalValue.Text = VMFormatter.ToAmountFormat(goal.GoalSettings.TargetAmount);
            vh.GoalDuration.Text = goal.RemainingMonths + " " + _viewModel.MonthsText;

            // Goals without automatic increments show a placeholder text instead of a monthly
            // amount. Both views are toggled because rows are reused.
            if (goal.GoalSettings.IncrementPeriod == IncrementPeriodsEnum.NotAutomatic)
            {
                vh.reinforcementTextEmpty.Visibility = ViewStates.Visible;
                vh.reinforcementTextEmpty.Text = _viewModel.EmptyMonthlyDeliveries;
                vh.ReinforcementValue.Visibility = ViewStates.Gone;
            }
            else
            {
                vh.ReinforcementValue.Visibility = ViewStates.Visible;
                vh.reinforcementTextEmpty.Visibility = ViewStates.Gone;
                vh.ReinforcementValue.Text = VMFormatter.ToAmountWithoutCurrencyChar(goal.GoalSettings.IncrementAmount ?? 0) + " " + _viewModel.AmountMonth;
            }



            vh.HorizontalChartLayout.Clickable = true;

            vh.HorizontalChartLayout.Click -= ChartClick;
            vh.HorizontalChartLayout.Click += ChartClick;

            // Shows the balance, the view model's connecting text and then the target. A null
            // balance is shown as 0.
            vh.BottomChartText.Text = VMFormatter.ToAmountWithoutCurrencyChar(goal.Balance ?? 0) + " " + _viewModel.HorizontalChartText + " " +
                                      VMFormatter.ToAmountFormat(goal.GoalSettings.TargetAmount);

            vh.MarkerText.Text = VMFormatter.ToAmountFormat(goal.Balance ?? 0);

            // CompletionRatio is clamped to the range 0 to 1 on the goal itself, so the bar never
            // gets a negative width or grows past full width.
            if (goal.CompletionRatio < 0)
            {
                goal.CompletionRatio = 0;
            }

            if (goal.CompletionRatio > maxRatio)
            {
                goal.CompletionRatio = maxRatio;
            }

            // Usable width is the screen width less 48dp. On a 1080px screen at density 3, that is
            // 1080 - 144 = 936px.
            var displayWidth = (float)(myProActivity.Resources.DisplayMetrics.WidthPixels - (48f * myProActivity.Resources.DisplayMetrics.Density));

            // Bar length in pixels. A ratio of 0.5 gives 468px in the 936px example, and a null
            // ratio gives 0.
            var markerDistance = (int)(displayWidth * (float)(goal.CompletionRatio ?? 0));

            // The arrow container is 16dp wider than the bar: 468 + 48 = 516px in the example.
            vh.ArrowMarker.LayoutParameters.Width = markerDistance + (int)(16f * myProActivity.Resources.DisplayMetrics.Density);
            vh.ProgressBar.LayoutParameters.Width = markerDistance;

            // Measuring with unspecified size (0, 0) gives the text's natural width before layout,
            // which is needed to centre the label on the marker.
            vh.MarkerText.Measure(0, 0);

            var hMarkerText = vh.MarkerText.MeasuredWidth / 2;

            var density = myProActivity.Resources.DisplayMetrics.Density;

            // If centring the label would push it past the screen edge, it is right-aligned
            // instead. Example with a 200px label (half is 100) at density 3: at 468px, 468 + 100
            // + 72 = 640 fits, so the width is 468 - 100 + 72 = 440. At 936px, 1108 exceeds 1080,
            // so the width is 1080 - 200 = 880.
            if (markerDistance + hMarkerText + (int)(24f * density) > myProActivity.Resources.DisplayMetrics.WidthPixels)
            {
                vh.TextMarker.LayoutParameters.Width = myProActivity.Resources.DisplayMetrics.WidthPixels - vh.MarkerText.MeasuredWidth;
            }
            else
            {
                vh.TextMarker.LayoutParameters.Width = markerDistance - hMarkerText + (int)(24f * density);
            }

            // The photo stream comes from the view model and is cached in memory and on disk under
            // the goal id. The default image shows while loading and on error, and the load task
            // is kept on the goal.
            goal.ImageLoadingTask = ImageService.Instance
                            .LoadStream(async (token) => await _viewModel.GetGoalPhotoStreamAsync(goal.Id, token))
                            .CacheKey(goal.Id)
                            .WithCache(CacheType.All)
                            .FadeAnimation(true)
                            .LoadingPlaceholder("default_goal_image", ImageSource.CompiledResource)
                            .ErrorPlaceholder("default_goal_image", ImageSource.CompiledResource)
                            .IntoAsync(vh.GoalImageView);

        }

        private void ChartClick(object sender, EventArgs e)
        {

        }

        private void CategoryClick(object sender, EventArgs e)
        {

        }

        private void CreateObjectiveClick(object sender, EventArgs e)
        {
            _viewModel.GoToCreateNewObjective();
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            switch (viewType)
            {
                case (int)ViewHolderType.CreateObjectiveViewHolderType:
                    return new CreateObjectiveViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.myProject_createObjective_item, parent, false));
                case (int)ViewHolderType.ObjectiveViewHolderType:
                    return new GoalViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.goal_item, parent, false));
            }

            return null;

        }

        public override int GetItemViewType(int position)
        {
            // There are only two row kinds: position 0 is the header, and every other position is
            // a goal.
            return position == 0 ? (int) ViewHolderType.CreateObjectiveViewHolderType : (int) ViewHolderType.ObjectiveViewHolderType;
        }

        public enum ViewHolderType
        {
            CreateObjectiveViewHolderType = 0,
            ObjectiveViewHolderType = 1
        }
        
    }
}
