/*
 * Generic base for fragment activities bound to a view model of type T, which is created in the
 * constructor. The activity lifecycle is mapped onto the view model's ViewDidLoad, ViewWillAppear,
 * ViewDidAppear and ViewWillDisappear. At the end of OnCreate, the subclass's DefineViewComponents
 * and then UpdateContent are called.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.App;
using AlriTo.Core.ViewModel;
using MelraTia.App;
using MelraTia.Core.Language;

namespace MelraTia.Droid.Activities
{
    [Activity(Label = "BaseFragmentActivity")]
    public abstract class BaseFragmentActivity<T> : FragmentActivity where T : BaseViewModel, new()
    {
        public T ViewModel { get; set; }

        public BaseFragmentActivity()
        {
            ViewModel = new T();
        }

        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                // Probes the language service. If the lookup throws, the app is restarted from
                // MainActivity, but OnCreate still continues below.
                var lblTest = EvreTor.Instance.LanguageService["Menu_Title_MapaBalcoes", string.Empty, TextResource.CUSTOM_CONTENTS];
            }
            catch (System.Exception e)
            {
                System.Diagnostics.Debug.WriteLine(e.Message);
                RestartApplication();
            }

            if (ViewModel.Title != null)
                Title = ViewModel.Title;

            base.OnCreate(bundle);

            //Lock Device Orientation
            RequestedOrientation = ScreenOrientation.Portrait;

            // The view model is loaded before the views are found and filled, so subclasses can
            // read its state in both hooks.
            ViewModel.ViewDidLoad();
            DefineViewComponents();
            UpdateContent();
        }

        protected override void OnStart()
        {
            base.OnStart();

            ViewModel.ViewWillAppear();
        }

        protected override void OnResume()
        {
            base.OnResume();

            ViewModel.ViewDidAppear();
        }

        protected override void OnPause()
        {
            base.OnPause();

            ViewModel.ViewWillDisappear();
        }

        public override void OnBackPressed()
        {
            // Back is recorded in analytics even when the view model blocks navigation.
            var canNavigateBack = ViewModel.CanNavigateBack(out bool shouldPop);
            EvreTor.Instance.AnalyticsService.BackPressed(ViewModel.AnalyticsScreenName);

            if (!canNavigateBack)
                return;

            // The activity is popped natively when the view model asks for it or is not kept on
            // the navigation stack; otherwise the view model navigates itself.
            if (shouldPop || ViewModel.ShouldNotBeAddedToNavigationStack)
                base.OnBackPressed();
            else
                ViewModel.NavigateBack();
        }

        /// <summary>
        /// Pops the activity directly, bypassing the view model's back rules.
        /// </summary>
        internal void GoBack()
        {
            base.OnBackPressed();
        }

        public void RestartApplication()
        {
            var ctx = this;

            var intent = new Intent(ctx, typeof(MainActivity));
            // ClearTask with NewTask starts MainActivity in a fresh task with the old activities
            // removed.
            intent.AddFlags(ActivityFlags.NoHistory | ActivityFlags.ClearTop | ActivityFlags.NewTask | ActivityFlags.ClearTask);
            ctx.StartActivity(intent);
        }

        public abstract void DefineViewComponents();
        public abstract void UpdateContent();
    }
}
