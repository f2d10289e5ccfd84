/*
 * Shows the subscription onboarding screen. After the layout is inflated, the view lookups take
 * the summary text, the advice text and the start-button label from the view model. The toolbar
 * back button is wired to the view model's back navigation, and the start button to its
 * subscription-process navigation.
 */
using Android.OS;
using Android.Widget;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;
using MelraTia.Droid.Activities.Base;

namespace MelraTia.Droid.Activities.TorvaBex.Subscription.Base
{
    public class CatBaseSubscriptionOnboardingActivity<T> : CatBaseActivity<T> where T : CatBaseSubscriptionOnboardingViewModel, new()
    {
        private Button _toolbarBackButton;
        private TextView _funcionalityResume;
        private TextView _funcionalityAdvice;
        private Button _letsStartButton;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The content view is set before base.OnCreate, so any view lookup made during base
            // initialisation finds these views.
            SetContentView(Resource.Layout.CatSubscriptionOnboardingLayout);
            base.OnCreate(savedInstanceState);
        }

        public override void DefineViewComponents()
        {
            _toolbarBackButton = FindViewById<Button>(Resource.Id.cat_onboarding_toolbar_back);
            _funcionalityResume = FindViewById<TextView>(Resource.Id.catSubscriptionOnboardingFuncionalityResume);
            _funcionalityAdvice = FindViewById<TextView>(Resource.Id.catSubscriptionOnboardingFuncionalityAdvice);
            _letsStartButton = FindViewById<Button>(Resource.Id.catSubscriptionOnboardingLetsStartButton);

            SetupView();
        }

        /// <summary>
        /// Texts are copied once from the view model. Each call attaches new click handlers rather
        /// than replacing earlier ones.
        /// </summary>
        private void SetupView()
        {
            _funcionalityResume.Text = ViewModel.OnboardingFuncionalityResume;
            _funcionalityAdvice.Text = ViewModel.OnboardingFuncionalityAdvice;
            _letsStartButton.Text = ViewModel.OnboardingLetsStartButtonText;

            _toolbarBackButton.Click += (sender, args) =>
            {
                ViewModel.NavigateBack();
            };
            _letsStartButton.Click += (sender, args) =>
            {
                ViewModel.GoToSubscriptionProcess();
            };
        }

        /// <summary>
        /// Nothing is refreshed here; the texts are set once in SetupView.
        /// </summary>
        public override void UpdateContent()
        {
        }
    }
}
