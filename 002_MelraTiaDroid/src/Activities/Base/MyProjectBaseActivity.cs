/*
 * Base for portrait activities built on BaseBugFraudActivity and bound to a view model of type T
 * that it creates. Every property change calls UpdateContent, and lifecycle steps are passed to
 * the view model. The class copies the view model's title when one is set and lets the view model
 * decide how back presses are handled.
 */
using System.ComponentModel;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.Droid.Activities.Base
{
    [Activity(Label = "MyProjectBaseActivity")]
    public abstract class MyProjectBaseActivity<T> : BaseBugFraudActivity where T : MyProjectBaseViewModel, new()
    {
        public T ViewModel { get; set; }

        protected MyProjectBaseActivity()
        {
            ViewModel = new T();
            ViewModel.PropertyChanged += OnViewModelPropertyChanged;
        }

        protected virtual void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateContent();
        }

        public int PxFromDp(float dp)
        {
            // The cast truncates: 3 dp at density 1.5 gives 4.5, returned as 4.
            return (int)(dp * Resources.DisplayMetrics.Density);
        }


        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Orientation is fixed before base creation, and Title is applied only when it is
            // non-null.
            this.RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;
            base.OnCreate(savedInstanceState);

            if (ViewModel.Title != null)
            {
                Title = ViewModel.Title;
            }

            DefineViewComponents();

            ViewModel.ViewDidLoad();

        }

        protected override void OnResume()
        {
            base.OnResume();
            ViewModel.ViewDidAppear();
        }

        protected override void OnStart()
        {
            base.OnStart();
            ViewModel.ViewWillAppear();
        }

        protected override void OnPause()
        {
            base.OnPause();
            ViewModel.ViewWillDisappear();
        }

        public override void OnBackPressed()
        {
            // Logged before the view model can block the press.
            MelraTia.App.EvreTor.Instance.AnalyticsService.BackPressed(ViewModel.AnalyticsScreenName);

            if (!ViewModel.CanNavigateBack(out var canNavigateBack))
            {
                return;
            }


            // Uses the system back step when allowed or when the screen is kept off the navigation
            // stack; otherwise the view model navigates. A false CanNavigateBack result has
            // already stopped both.
            if (canNavigateBack || ViewModel.ShouldNotBeAddedToNavigationStack)
            {
                base.OnBackPressed();
            }
            else
            {
                ViewModel.NavigateBack();
            }
        }

        public abstract void DefineViewComponents();
        public abstract void UpdateContent();
    }
}
