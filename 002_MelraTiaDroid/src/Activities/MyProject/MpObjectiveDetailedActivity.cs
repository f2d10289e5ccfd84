/*
 * Shows the details of one savings goal in a list below a fixed header, and sets the status bar
 * color on newer devices. The list adapter receives the screen height left under the header, along
 * with the view model. UpdateContent refreshes the title from ViewModel.GoalDto and tells the
 * adapter to redraw.
 */
using Android.App;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.Core.ViewModels.MyProject;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.OtherComponents.MyProject.Adapters;
using Android.Content;
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;

namespace MelraTia.Droid.Activities.MyProject
{
    [Activity(Label = "MpObjectiveDetailedActivity", Theme = "@style/MyProjectThemeNoActionBar")]

    public class MpObjectiveDetailedActivity : MyProjectBaseActivity<MpObjectiveDetailedViewModel>
    {
        ImageView _backButton;
        TextView _titleText;
        ImageView _categoryImage;
        ListView _objDetailedList;
        LinearLayout _topLayout;
        ObjectiveDetailedListAdapter _objDetailedAdapter;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The check is strictly greater than 21, so this runs from API 22 up. The status bar
            // color only takes effect when the window draws system bar backgrounds and the
            // translucent status flag is cleared, which is why both flags change before
            // SetStatusBarColor.
            if ((int)Build.VERSION.SdkInt > 21)
            {
                Window.ClearFlags(WindowManagerFlags.TranslucentStatus);
                Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
                Window.SetStatusBarColor(new Color(ContextCompat.GetColor(this, Resource.Color.globalActionBarcolor)));
            }

            SetContentView(Resource.Layout.mp_objective_detail_activity);
            base.OnCreate(savedInstanceState);
        }

        public override void OnBackPressed()
        {
            ViewModel.NavigateBack();
        }

        public override void DefineViewComponents()
        {
            _backButton = FindViewById<ImageView>(Resource.Id.backButton);
            _titleText = FindViewById<TextView>(Resource.Id.titleView);
            _objDetailedList = FindViewById<ListView>(Resource.Id.objDetailList);
            _topLayout = FindViewById<LinearLayout>(Resource.Id.topLayout);

            _backButton.Clickable = true;
            _backButton.Click += (sender, args) =>
                                 {
                                     ViewModel.NavigateBack();
                                 };
            var displayHeight = Resources.DisplayMetrics.HeightPixels;
            // Measure(0, 0) passes UNSPECIFIED specs, so the header reports its natural height
            // before any layout pass. On a 1920 px display with a 400 px header, the adapter
            // receives 1520.
            _topLayout.Measure(0, 0);
            var topLayoutHeight = _topLayout.MeasuredHeight;
            _objDetailedAdapter = new ObjectiveDetailedListAdapter(this, displayHeight - topLayoutHeight, ViewModel);
            _objDetailedList.Adapter = _objDetailedAdapter;
        }

        public override void UpdateContent()
        {
            _titleText.Text = ViewModel.GoalDto.Name;

            _objDetailedAdapter.NotifyDataSetChanged();
        }
    }
}
