/*
 * Fills a list that holds at most one item: the detail header for a single goal, built from the
 * objective detail view model. GetView inflates the header and sizes it to the screen width and to
 * the given height minus the status bar and 8 dp. It then copies in the goal's category icon and
 * color, balance texts, button captions, delivery schedule and completion chart. The four buttons
 * are wired to private handlers that only call navigation methods on the view model. When GoalDto
 * is null, GetView returns the sized header without filling it.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.Constraints;
using Android.Views;
using Android.Widget;
using MelraTia.App;
using MelraTia.Core.ViewModels.MyProject;
using MelraTia.Core.Charts;
using Microcharts.Droid;
using SkiaSharp;
using MelraTia.Core.Utils;
using Android.Support.V4.Content;
using MelraTia.Droid.OtherComponents.MyProject.Helpers;
using Android.Support.V4.App;
using meltania.Proxies.MyProject;
using FragmentManager = Android.Support.V4.App.FragmentManager;


namespace MelraTia.Droid.OtherComponents.MyProject.Adapters
{
    public class ObjectiveDetailedListAdapter : BaseAdapter
    {
        private Activity _act;
        /// <summary>
        /// The height given by the caller, in pixels, from which GetView derives the header height.
        /// </summary>
        private float _layoutHeight;
        private MpObjectiveDetailedViewModel _viewModel;

        /// <summary>
        /// Returns the pixel size of Android's own status_bar_height dimension, or 0 when the
        /// system has no such resource.
        /// </summary>
        public int getStatusBarHeight()
        {
            int height = 0;
            int resourceId = _act.Resources.GetIdentifier("status_bar_height", "dimen", "android");
            if (resourceId > 0)
            {
                height = _act.Resources.GetDimensionPixelSize(resourceId);
            }

            return height;
        }



        public ObjectiveDetailedListAdapter(Activity a,float height, MpObjectiveDetailedViewModel viewModel)
        {
            _act = a;
            _layoutHeight = height;
            _viewModel = viewModel;
        }

        /// <summary>
        /// There is one row when a goal is loaded and none otherwise.
        /// </summary>
        public override int Count => _viewModel.GoalDto != null ? 1 : 0;
        public override Java.Lang.Object GetItem(int position) {return position; }
        public override long GetItemId(int position) {return position; }

        public override Android.Views.View GetView(int position, Android.Views.View convertView, Android.Views.ViewGroup parent)
        {
            var view = convertView;

            // Count never exceeds 1, so position 0 is the only row this method builds.
            if (position == 0)
            {
                view = _act.LayoutInflater.Inflate(Resource.Layout.MyProjectObjectiveDetailHeader, null);

                var layout = view.FindViewById<LinearLayout>(Resource.Id.cnt_objectiveDetailTopHeaderExtended);

                // Example: with a height of 1920, a 63 px status bar and density 3, the header
                // gets 1920 - 63 - 24 = 1833 px.
                var layoutParams = new ViewGroup.LayoutParams((int)_act.Resources.DisplayMetrics.WidthPixels, (int)_layoutHeight - getStatusBarHeight() - (int)(8* _act.Resources.DisplayMetrics.Density));
                layout.LayoutParameters = layoutParams;

                if (_viewModel.GoalDto == null) return view;

                var icon = view.FindViewById<ImageView>(Resource.Id.imgV_objectiveDetailIcon);
                // The icon is the black drawable for the goal's category type, and it is tinted
                // below with the category color.
                icon.SetImageDrawable(ContextCompat.GetDrawable(_act, MyProjectHelper.GetDrawableForCategoryBlack(
                    MpObjectiveCategoryHelper.GetCategoryType(_viewModel.GoalDto))));

                // The category is found by parsing the goal's CategoryId into a Guid and matching
                // it against the app-wide category list. Its type picks the tint color.
                var category = EvreTor.Instance.MyProjectCategories.Find(c =>
                    c.Id == new Guid(_viewModel.GoalDto.CategoryId));

                var catId = new Android.Graphics.Color(ContextCompat.GetColor(_act, MyProjectHelper.GetCategoryColor(category.Type.Value)));
                icon.SetColorFilter(catId);


                view.FindViewById<TextView>(Resource.Id.txt_objectiveDetailCategory).Text =
                    MpObjectiveCategoryHelper.GetTextFrom(MpObjectiveCategoryHelper.GetCategoryType(_viewModel.GoalDto));
                view.FindViewById<TextView>(Resource.Id.txt_objectiveDetailBalanceTitle).Text = _viewModel.AccumulatedText;

                var accumulatedBalance = view.FindViewById<TextView>(Resource.Id.txt_objectiveDetailBalance);
                var remainderBalance = view.FindViewById<TextView>(Resource.Id.txt_objectiveDetailRemainder);
                accumulatedBalance.Text = _viewModel.BalanceString;
                remainderBalance.Text = _viewModel.RemainderText;


                var reinforcementButton = view.FindViewById<LinearLayout>(Resource.Id.cnt_objectiveDetailGoToReinforceButton);
                // Removing each handler before adding it keeps a single subscription per button,
                // even if the same view is bound again.
                reinforcementButton.Click -= ReinforcementButton_Click;
                reinforcementButton.Click += ReinforcementButton_Click;
                view.FindViewById<TextView>(Resource.Id.txt_objectiveDetailGoToReinforceButton).Text = _viewModel.ReinforcementButtonText;

                var transferButton = view.FindViewById<LinearLayout>(Resource.Id.cnt_objectiveDetailGoToTransferButton);
                transferButton.Click -= TransferButton_Click;
                transferButton.Click += TransferButton_Click;
                view.FindViewById<TextView>(Resource.Id.txct_objectiveDetailGoToTransferButtonText).Text = _viewModel.TransferButtonText;

                // When transfers are not offered, the overlay container of hidden transfer buttons
                // is shown and the transfer button stops taking clicks.
                if (!_viewModel.ShowTransferButton)
                {
                    view.FindViewById<LinearLayout>(Resource.Id.cnt_objectiveDetailHiddenTransferButtons).Visibility = ViewStates.Visible;
                    transferButton.Clickable = false;
                }

                var liquidateButton = view.FindViewById<LinearLayout>(Resource.Id.cnt_objectiveDetailGoToLiquidationButton);
                liquidateButton.Click -= LiquidateButton_Click;
                liquidateButton.Click += LiquidateButton_Click;
                view.FindViewById<TextView>(Resource.Id.txt_objectiveDetailGoToLiquidationButton).Text = _viewModel.LiquidateButtonText;

                var paramsButton = view.FindViewById<Button>(Resource.Id.btn_objectiveDetailChangeParameters);
                paramsButton.Click -= ChangeConfigurations_Click;
                paramsButton.Click += ChangeConfigurations_Click;
                view.FindViewById<TextView>(Resource.Id.btn_objectiveDetailChangeParameters).Text = _viewModel.ChangeParametersButtonText;

                // The date block is replaced by the empty-date block in three cases: free-delivery
                // goals, an empty next-delivery text, or a text equal to DateTime.MinValue
                // formatted as dd/MM/yyyy, that is 01/01/0001.
                if (_viewModel.GoalDto?.GoalSettings.IncrementPeriod == IncrementPeriodsEnum.FreeDelivery ||
                    string.IsNullOrEmpty(_viewModel.NextDeliveryString) ||
                    _viewModel.NextDeliveryString.Equals(DateTime.MinValue.ToString("dd/MM/yyyy")))
                {
                    view.FindViewById<LinearLayout>(Resource.Id.cnt_objectiveDetailWithDeliveryDate).Visibility = ViewStates.Gone;
                    view.FindViewById<LinearLayout>(Resource.Id.cnt_objectiveDetailWithoutDeliveryDate).Visibility = ViewStates.Visible;
                }
                else
                {
                    view.FindViewById<LinearLayout>(Resource.Id.cnt_objectiveDetailWithDeliveryDate).Visibility = ViewStates.Visible;
                    view.FindViewById<LinearLayout>(Resource.Id.cnt_objectiveDetailWithoutDeliveryDate).Visibility = ViewStates.Gone;
                }

                // Both titles are filled whichever block is visible, so switching blocks needs no
                // further text setting.
                view.FindViewById<TextView>(Resource.Id.txt_objectiveDetailDeliveryDateTitle).Text = _viewModel.DeliveryTitleText;
                view.FindViewById<TextView>(Resource.Id.txt_objectiveDetailEmptyDeliveryDateTitle).Text = _viewModel.EmptyDeliveryTitleText;

                view.FindViewById<TextView>(Resource.Id.txt_objectiveDetailDeliveryAmountTitle).Text = _viewModel.DeliveryText;
                view.FindViewById<TextView>(Resource.Id.txt_objectiveDetailDeliveryAmount).Text = _viewModel.DeliveryValue;

                view.FindViewById<TextView>(Resource.Id.txt_objectiveDetailDateTextScheduled).Text = _viewModel.ScheduledDayText;
                view.FindViewById<TextView>(Resource.Id.txt_objectiveDetailDeliveryDay).Text = _viewModel.DeliveryDay.ToString();
                view.FindViewById<TextView>(Resource.Id.txt_objectiveDetailNextDeliveryTitle).Text = _viewModel.NextDeliveryText;
                view.FindViewById<TextView>(Resource.Id.txt_objectiveDetailNextDelivery).Text = _viewModel.NextDeliveryString;

                view.FindViewById<TextView>(Resource.Id.txt_objectiveDetailEncouragementTitle).Text = _viewModel.EncouragementTitlePostLogic;
                view.FindViewById<TextView>(Resource.Id.txt_objectiveDetailEncouragementText).Text = _viewModel.EncouragmentSubtitlePostLogic;

                var donutChart = view.FindViewById<ChartView>(Resource.Id.chart_objectiveDetailDonut);
                // The donut shows the ChartList entries with the completion percentage in its
                // center, on a transparent background.
                var chart = new MpFixedDonutChart
                {
                    Entries = _viewModel.ChartList,
                    CenterValue = _viewModel.GoalCompletionPerc,
                    BackgroundColor = SKColors.Transparent
                };
                donutChart.Chart = chart;
            }

            return view;
        }

        /// <summary>
        /// Each handler only forwards to a view model navigation method. Named methods are used so
        /// that the -= in GetView can find and remove them.
        /// </summary>
        private void ReinforcementButton_Click(object sender, EventArgs e) { _viewModel.GoToMpReinforce(); }
        private void TransferButton_Click(object sender, EventArgs e) {_viewModel.GoToMpTransfer(); }
        private void LiquidateButton_Click(object sender, EventArgs e) { _viewModel.GoToMpObjectiveLiquidationSelection(); }
        private void ChangeConfigurations_Click(object sender, EventArgs e) { _viewModel.GoToMpConfigurations(); }
    }
}
