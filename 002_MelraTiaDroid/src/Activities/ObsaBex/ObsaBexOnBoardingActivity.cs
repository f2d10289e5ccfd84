/*
 * Shows an introductory authorization screen that comes before the simulation. Once the layout is
 * set, DefineViewComponents looks up the views, fills the header, subheader, two descriptions and
 * both button labels from the view model, and wires each button to a view-model call. Close and
 * cancel both go back, info shows help, and accept moves on to the simulation. The hardware back
 * key goes to the dashboard instead. UpdateContent is empty, so the texts are set only once, when
 * the components are defined.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using MelraTia.Core.ViewModels.ObsaBex;
using MelraTia.Droid.Activities.Base;

namespace MelraTia.Droid.Activities.ObsaBex
{
    [Activity(Label = "ObsaBexOnBoardingActivity", Theme = "@style/ObsaBexThemeNoActionBar")]
    public class ObsaBexOnBoardingActivity : CAProntoBaseActivity<CapCrcAuthorizationViewModel>
    {
        private ImageButton _homeButton;
        private ImageView _infoButton;
        private TextView _header;
        private TextView _subHeader;
        private TextView _description1;
        private TextView _description2;
        private Button _acceptButton;
        private Button _cancelButton;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The layout is set before base.OnCreate, so any view lookup made during base setup
            // finds these views.
            SetContentView(Resource.Layout.CourseCompensationSimulationOnBoarding);
            base.OnCreate(savedInstanceState);
        }

        public override void OnBackPressed()
        {
            // Base is not called, so back does not just finish this screen. It sends the user to
            // the dashboard, unlike the on-screen close and cancel buttons.
            ViewModel.NavigationService.GoToDashboard();
        }

        public override void UpdateContent()
        {
        }

        public override void DefineViewComponents()
        {
            _homeButton = FindViewById<ImageButton>(Resource.Id.closeBtn);
            _infoButton = FindViewById<ImageView>(Resource.Id.infoBtn);
            _cancelButton = FindViewById<Button>(Resource.Id.cancelBtn);
            _acceptButton = FindViewById<Button>(Resource.Id.nextBtn);
            _header = FindViewById<TextView>(Resource.Id.header);
            _subHeader = FindViewById<TextView>(Resource.Id.subHeader);
            _description1 = FindViewById<TextView>(Resource.Id.description1);
            _description2 = FindViewById<TextView>(Resource.Id.description2);

            _homeButton.Click += (sender, args) =>
            {
                ViewModel.NavigateBack();
            };

            _infoButton.Click += (sender, args) =>
            {
                ViewModel.ShowHelp();
            };

            _header.Text = ViewModel.AuthorizationTitle;

            _subHeader.Text = ViewModel.AuthorizationSubtitle;

            _description1.Text = ViewModel.AuthorizationDescription;

            _description2.Text = ViewModel.AuthorizationSubDescription;

            _cancelButton.Click += (sender, args) =>
            {
                ViewModel.NavigateBack();
            };
            _cancelButton.Text = ViewModel.CancelAuthLabel;

            _acceptButton.Click += (sender, args) =>
            {
                ViewModel.GoToSimulation();
            };
            _acceptButton.Text = ViewModel.AllowAuthLabel;
        }
    }
}
