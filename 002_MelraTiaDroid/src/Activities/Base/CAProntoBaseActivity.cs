/*
 * Generic base screen that creates its own view model of type T and forwards Android lifecycle
 * steps to it: OnCreate ends with ViewDidLoad, OnStart calls ViewWillAppear, OnResume
 * ViewDidAppear and OnPause ViewWillDisappear. Every PropertyChanged from the view model calls the
 * subclass's UpdateContent, while DefineViewComponents runs once per OnCreate, before ViewDidLoad.
 * The subclasses here set their layout before calling base.OnCreate so the lookups in
 * DefineViewComponents find their views.
 */
using System.ComponentModel;
using Android.App;
using Android.Content.PM;
using Android.OS;
using AlriTo.Core.ViewModel;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.Droid.Activities.Base
{
    [Activity(Label = "CAProntoBaseActivity")]
    public abstract class CAProntoBaseActivity<T> : BaseBugFraudActivity where T : CaProntoBaseViewModel, new()
    {
        protected CAProntoBaseActivity()
        {
            ViewModel = new T();
            ViewModel.PropertyChanged += OnViewModelPropertyChanged;
        }

        protected virtual void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateContent();
        }
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            RequestedOrientation = ScreenOrientation.Portrait;
            OverridePendingTransition(Resource.Animation.slide_down_nav_in, Resource.Animation.slide_up_nav_out);

            // A null Title leaves the activity's own label in place.
            if (ViewModel.Title != null)
            {
                Title = ViewModel.Title;
            }

            // Views are bound before ViewDidLoad so that updates raised while the view model loads
            // find the fields already set.
            DefineViewComponents();

            ViewModel.ViewDidLoad();
        }

        public override void Finish()
        {
            base.Finish();
            OverridePendingTransition(Resource.Animation.fade_out, Resource.Animation.slide_down_nav_out);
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
            // A false CanNavigateBack swallows the press; a request for direct navigation, or a
            // screen kept off the navigation stack, uses the platform back handling, and any other
            // case lets the view model navigate.
            if (ViewModel.CanNavigateBack(out var navigateBackDirectly) == false)
            {
                return;
            }

            if (navigateBackDirectly || ViewModel.ShouldNotBeAddedToNavigationStack)
            {
                base.OnBackPressed();
                return;
            }

            ViewModel.NavigateBack();
        }
        
        public T ViewModel { get; set; }
        public abstract void DefineViewComponents();
        public abstract void UpdateContent();

    }
}
