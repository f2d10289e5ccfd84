/*
 * Base over BaseActivity for screens with a view model of type T. It keeps the title in step with
 * the view model, plays slide transitions, and builds the options menu. ViewWillAppear,
 * ViewDidAppear and ViewWillDisappear are queued on the thread pool, so they may run before or
 * after UpdateContent and not on the UI thread.
 */
using System;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using AlriTo.Core.Data;
using AlriTo.Core.ViewModel;
using MelraTia.App;
using SplashscreenTK.Droid;

namespace MelraTia.Droid.Activities
{
    [Activity(Label = "BaseViewModelActivity")]
    public abstract class BaseViewModelActivity<T> : BaseActivity where T : FennoVikBaseViewModel, new()
    {
        public T ViewModel { get; set; }

        protected BaseViewModelActivity()
        {
            ViewModel = new T();
        }

        protected override void OnCreate(global::Android.OS.Bundle bundle)
        {
            Title = ViewModel.Title ?? string.Empty;
            ViewModel.RefreshTitleEvent += ViewModel_RefreshTitleEvent;
            // The splash screen is removed once the view model reports that the menu bar was
            // updated.
            ViewModel.MenuBarUpdated += () => { SplashscreenManager.Destroy(); };

            base.OnCreate(bundle);
            OverridePendingTransition(Resource.Animation.slide_left_in, Resource.Animation.slide_left_out);

            try
            {
                // Results in "System.NullReferenceException: Object reference not set to an instance of an object."
                ActionBar?.SetDisplayHomeAsUpEnabled(true);
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine(e.Message);
            }
            // Views are defined and clicks bound once per creation. UpdateContent is left to
            // OnResume, so content is refreshed on every return to the screen.
            ViewModel.ViewDidLoad();
            DefineViewComponents();
            BindClicks();
        }

        private void ViewModel_RefreshTitleEvent(object sender, EventArgs e)
        {
            Title = ViewModel.Title ?? string.Empty;
        }

        protected override void OnResume()
        {
            // Queued without waiting, so the view model's appearance callbacks do not block the UI
            // thread.
            ThreadPool.QueueUserWorkItem(_ => { ViewModel.ViewWillAppear(); });

            base.OnResume();

            UpdateContent();

            ThreadPool.QueueUserWorkItem(_ => { ViewModel.ViewDidAppear(); });
        }

        protected override void OnPause()
        {
            base.OnPause();

            ThreadPool.QueueUserWorkItem(_ => { ViewModel.ViewWillDisappear(); });
        }

        public override void OnBackPressed()
        {
            EvreTor.Instance.AnalyticsService.BackPressed(ViewModel.AnalyticsScreenName);

            var canNavigateBack = ViewModel.CanNavigateBack(out bool shouldPop);

            if (!canNavigateBack)
                return;

            // Same rule as in BaseFragmentActivity: pop natively when asked, otherwise let the
            // view model navigate.
            if (shouldPop || ViewModel.ShouldNotBeAddedToNavigationStack)
                base.OnBackPressed();
            else
                ViewModel.NavigateBack();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            var inflater = MenuInflater;

            // Help is shown when the view model asks for it. Home is shown only when an account is
            // selected and the screen is not the menu or the disclaimer.
            if (ViewModel.HelpIconVisible)
                inflater.Inflate(Resource.Menu.Help, menu);

            if (AccountsManager.SelectedAccount != null && !(ViewModel is MenuViewModel) &&
                !(ViewModel is DisclaimerViewModel))
                inflater.Inflate(Resource.Menu.Home, menu);

            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.action_help:
                    ViewModel.ShowHelp();
                    return true;
                case Resource.Id.action_home:
                    ViewModel.GoHome();
                    return true;
                // Any other item, including the up arrow, navigates back through the view model
                // instead of popping the activity.
                default:
                    ViewModel.NavigateBack();
                    return true;
            }
        }

        internal void GoBack()
        {
            base.OnBackPressed();
        }

        public override void Finish()
        {
            base.Finish();
            // Plays the reverse slide of the one used when the activity opened.
            OverridePendingTransition(Resource.Animation.slide_right_in, Resource.Animation.slide_right_out);
        }

        public abstract void DefineViewComponents();
        public abstract void UpdateContent();
        public abstract void BindClicks();
    }
}
