/*
 * Shows the entry screen for defining a savings objective, with a button that starts naming the
 * objective and a home button. SetupView sets the texts and click handlers once, from
 * DefineViewComponents. UpdateContent does nothing, so the screen does not change with later view
 * model updates.
 */
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.App;
using MelraTia.Core.ViewModels.MyProject;
using MelraTia.Droid.Activities.Base;

namespace MelraTia.Droid.Activities.MyProject
{
    [Activity(Label = "MpOnboardDefineObjectiveActivity", Theme = "@style/MyProjectThemeNoActionBar")]
    public class MpOnboardDefineObjectiveActivity : MyProjectBaseActivity<MpOnboardDefineObjectiveViewModel>
    {
        Button _defineObjectiveButton;
        TextView _myprojectTitle, _defineObjectiveText;
        ImageButton _homeButton;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.mp_onboard_define_objective_activity);

            base.OnCreate(savedInstanceState);
        }

        public override void DefineViewComponents()
        {
            _defineObjectiveButton = FindViewById<Button>(Resource.Id.defineObjectiveButton);

            _homeButton = FindViewById<ImageButton>(Resource.Id.homebutton);
            // Argb(255, 255, 255, 255) is opaque white, so the home icon is tinted white.
            _homeButton.SetColorFilter(Color.Argb(255, 255, 255, 255));
            _myprojectTitle = FindViewById<TextView>(Resource.Id.myprojectTitle);
            _defineObjectiveText = FindViewById<TextView>(Resource.Id.defineObjectiveText);
            SetupView();
        }

        public override void UpdateContent()
        { }

        public override void OnBackPressed()
        {
            // The back key logs analytics and then goes home, the same destination as the home
            // button.
            EvreTor.Instance.AnalyticsService.BackPressed(ViewModel.AnalyticsScreenName);
            ViewModel.GoHome();
        }

        void SetupView()
        {
            // Each call of SetupView adds one more click handler to both buttons.
            _defineObjectiveButton.Click += (sender, args) => { ViewModel.GoToSetName(); };
            _defineObjectiveButton.Text = ViewModel.DefineObjectiveButtonText;
            _myprojectTitle.Text = ViewModel.DefineObjectiveTitleText;
            _defineObjectiveText.Text = ViewModel.DefineObjectiveSubtitleText;

            _homeButton.Click += (sender, args) => { ViewModel.GoHome(); };
        }
    }
}
