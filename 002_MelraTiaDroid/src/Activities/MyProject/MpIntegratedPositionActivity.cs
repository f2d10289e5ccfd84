/*
 * Shows the user's integrated savings position as a menu chart of objectives, with a one-time sync
 * banner and paths to goals, liquidation and home. DefineViewComponents binds the views, fills the
 * fixed texts from the view model and decides whether the sync banner shows. UpdateContent then
 * redraws the chart asynchronously from ViewModel.ChartMenuItems. The chart object is created once
 * and reused, and its entries are replaced on each update. A shared flag on EvreTor.Instance
 * carries the sync notice between screens and is cleared here once it has been shown.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Microcharts;
using Microcharts.Droid;
using MelraTia.App;
using MelraTia.Core.Charts;
using MelraTia.Core.ViewModels.MyProject;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Services;
using System.Threading.Tasks;
using DorroVan;

namespace MelraTia.Droid.Activities.MyProject
{
    [Activity(Label = "MpIntegratedPositionActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpIntegratedPositionActivity : MyProjectBaseActivity<MpIntegratedPositionViewModel>
    {
        TextView _myProjectMainTitle, _integratedPositionTitle, _categoryDistributionTitle,
                _eurosDisclaimer, _syncInfoTitle, _syncInfoContent;
        LinearLayout _circleGraphicLayout, _barGraphicLayout, _syncInfoContainer;
        ImageButton _homeButton, _menuButton;

        RelativeLayout _syncBackgroundContainer;
        Button _continueButton;
        ChartView _chartView;
        MpMenuChart _menuChart;
        TextView _noGraphText;
        bool _showingCircularChart = true;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.mp_integrated_position_activity);

            base.OnCreate(savedInstanceState);
        }

        public override void OnBackPressed()
        {
            // Back is logged under this screen's analytics name and then handled by the app-wide
            // navigation service, not by the default activity back behavior.
            EvreTor.Instance.AnalyticsService.BackPressed(ViewModel.AnalyticsScreenName);
            EvreTor.Instance.NavigationService.GoBack();
        }

        public override async void DefineViewComponents()
        {
            _noGraphText = FindViewById<TextView>(Resource.Id.noGraphText);
            _chartView = FindViewById<ChartView>(Resource.Id.circularChart);
            _chartView.Touch += OnChartTouch;
            _myProjectMainTitle = FindViewById<TextView>(Resource.Id.mainTitle);
             _integratedPositionTitle = FindViewById<TextView>(Resource.Id.integratedPositionTitle);
            _eurosDisclaimer = FindViewById<TextView>(Resource.Id.eurosDisclaimer);
            _circleGraphicLayout = FindViewById<LinearLayout>(Resource.Id.circularChartLayout);
            _barGraphicLayout = FindViewById<LinearLayout>(Resource.Id.barChartLayout);
            _syncInfoContainer = FindViewById<LinearLayout>(Resource.Id.syncInfoContainerLayout);
            _syncInfoTitle = FindViewById<TextView>(Resource.Id.syncInfoTitle);
            _syncInfoContent = FindViewById<TextView>(Resource.Id.syncInfoContent);
            _syncBackgroundContainer = FindViewById<RelativeLayout>(Resource.Id.syncInfoBackgroundContainer);

            // The flag is consumed: it is reset to false right after the banner is shown, so the
            // banner appears only on the first visit after a sync. When the flag is false, the
            // whole background container is hidden instead.
            if (EvreTor.Instance.SyncedMyProjectBalance)
            {
                _syncInfoContainer.Visibility = ViewStates.Visible;
                _syncBackgroundContainer.Click += SyncInfoContainerClick;
                EvreTor.Instance.SyncedMyProjectBalance = false;
            }
            else
            {
                _syncBackgroundContainer.Visibility = ViewStates.Gone;
            }

            _continueButton = FindViewById<Button>(Resource.Id.continueButton);
            _categoryDistributionTitle = FindViewById<TextView>(Resource.Id.categoryDistributionTitle);
            _homeButton = FindViewById<ImageButton>(Resource.Id.homebutton);
            _menuButton = FindViewById<ImageButton>(Resource.Id.menuButton);

            _continueButton.Click += GoToGoalsClick;
            _homeButton.Click += (sender, args) => { ViewModel.GoHome(); };
            _menuButton.Click += MenuClick;
            _myProjectMainTitle.Text = ViewModel.Title;
            _integratedPositionTitle.Text = ViewModel.IntegratedPositionTitle.ToUpper();
            _eurosDisclaimer.Text = ViewModel.CurrencyDisclaimer;
            _continueButton.Text = ViewModel.ButtonText;
            _categoryDistributionTitle.Text = ViewModel.DistributionText;
            _syncInfoTitle.Text = ViewModel.SyncInfoTitle;
            _syncInfoContent.Text = ViewModel.SyncInfoContent;

        }

        /// <summary>
        /// Tapping the banner's background container hides it with Gone, which removes it from the
        /// layout so the rest of the screen reflows.
        /// </summary>
        void SyncInfoContainerClick(object sender, System.EventArgs e)
        {
            _syncBackgroundContainer.Visibility = ViewStates.Gone;
        }

        public override async void UpdateContent()
        {
            await UpdateChartAsync();

        }

        /// <summary>
        /// A touch on the chart calls GoToGoals once, when the finger is released.
        /// </summary>
        void OnChartTouch(object sender, View.TouchEventArgs e)
        {
            if (e.Event.ActionMasked == MotionEventActions.Up)
                ViewModel.GoToGoals();
        }

        async Task UpdateChartAsync()
        {
            // A null or empty item list shows the no-objectives text in place of the chart and
            // skips building the chart.
            if (ViewModel.ChartMenuItems == null || ViewModel.ChartMenuItems.Count == 0)
            {
                HideChart();
                return;
            }
            _noGraphText.Visibility = ViewStates.Gone;
            _chartView.Visibility = ViewStates.Visible;
            // The 350 ms pause comes after the chart view is made visible and before the entries
            // are set. The await resumes on the UI thread's context, so the view changes after it
            // stay on the UI thread.
            await Task.Delay(350);
            // The chart is created on the first update only and reused afterwards, keeping the
            // same CategoryIconService instance.
            if (_menuChart == null)
            {
                _menuChart = new MpMenuChart(new CategoryIconService());
            }

            _menuChart.CenterTitle = ViewModel.MenuCenterText;
            // The center value is the total balance, formatted by VMFormatter as an amount with
            // its currency.
            _menuChart.CenterValue = VMFormatter.AmountCurrency(ViewModel.TotalBalance);

            // On later updates the old entries are dropped with animation switched off. Animation
            // is switched back on before the new entries are assigned below.
            if (_menuChart.Entries != null)
            {
                _menuChart.IsAnimated = false;
                _menuChart.Entries = null;
                _menuChart.IsAnimated = true;
            }
            _menuChart.Entries = ViewModel.ChartMenuItems;
            _chartView.Visibility = ViewStates.Visible;
            _chartView.Chart = _menuChart;
        }

        void HideChart()
        {
            _chartView.Visibility = ViewStates.Gone;
            _noGraphText.Text = ViewModel.ZeroObjectivesText;
            _noGraphText.Visibility = ViewStates.Visible;
        }

        void GoToGoalsClick(object sender, System.EventArgs e)
        {
            ViewModel.GoToGoals();
        }

        void MenuClick(object sender, System.EventArgs e)
        {
            // A new popup is built on every click. It is themed through a ContextThemeWrapper with
            // the PopupMenu style and anchored to the menu button.
            var menu = new PopupMenu(new ContextThemeWrapper(this, Resource.Style.PopupMenu), _menuButton);
            // Both items use group 0 and order 0, so they keep the order in which they are added.
            // Their ids are the ones matched in PopupOnMenuItemClick.
            menu.Menu.Add(0, Resource.Id.action_liquidate, 0, ViewModel.LiquidateText);
            menu.Menu.Add(0, Resource.Id.action_objectives, 0, ViewModel.ObjectiveListText);
            // Removing the handler before adding it keeps exactly one subscription of it on this
            // menu.
            menu.MenuItemClick -= PopupOnMenuItemClick;
            menu.MenuItemClick += PopupOnMenuItemClick;
            menu.Show();
        }

        void PopupOnMenuItemClick(object sender, PopupMenu.MenuItemClickEventArgs e)
        {
            // Ids other than the two added in MenuClick fall through with no action.
            switch (e.Item.ItemId)
            {
                case Resource.Id.action_objectives:
                    ViewModel.GoToGoals();
                    break;
                case Resource.Id.action_liquidate:
                    ViewModel.GoToMpAccountLiquidationSelection();
                    break;
            }
        }
    }
}
