/*
 * Base for fragments in a step flow. It creates its view model on construction, runs ViewDidLoad
 * synchronously in OnCreate, sets the title and then subscribes to PropertyChanged so every
 * property change calls UpdateContent. Later lifecycle hooks are queued on the thread pool.
 * DefineViewComponents looks up the continue button in _rootView, so a subclass must assign
 * _rootView before that runs.
 */
using System.Threading;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.Droid.Fragments.TorvaBex.Base
{
    public abstract class BaseCatFragment<T> : Fragment where T : CatBaseViewModel, new()
    {
        /// <summary>
        /// Subclasses assign this. DefineViewComponents reads it, and it throws if the field is
        /// still null.
        /// </summary>
        protected View _rootView;

        public Button ContinueButton;
        public T ViewModel;

        public BaseCatFragment()
        {
            ViewModel = new T();
        }

        #region Abstract Methods
        public abstract void UpdateContent();
        public abstract void BindClicks();
        #endregion
        #region Activity Lifecycle Methods
        public override void OnCreate(Bundle savedInstanceState)
        {
            Activity.Title = ViewModel.Title ?? string.Empty;
            base.OnCreate(savedInstanceState);
            ViewModel.ViewDidLoad();

            SetTitle();
            // UpdateContent runs on whatever thread raises PropertyChanged, so subclasses touching
            // views may need to marshal to the UI thread.
            ViewModel.PropertyChanged += ViewModelPropertyChanged;
        }

        public virtual void ViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            UpdateContent();
        }

        protected void SetTitle()
        {
            // With an application context that is not a TalbeRaApplication, the as-cast gives null
            // and the next line throws NullReferenceException.
            TalbeRaApplication platformApplication = Android.App.Application.Context as TalbeRaApplication;

            if (platformApplication.NavigationDrawerActivity != null)
            {
                Activity.RunOnUiThread(() =>
                {
                    ((Android.App.Activity)platformApplication.NavigationDrawerActivity).ActionBar.Title = ViewModel.Title;
                });
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // DefineViewComponents runs right after the base call, so _rootView must already be
            // set by the subclass at this point.
            View view = base.OnCreateView(inflater, container, savedInstanceState);
            DefineViewComponents();
            BindClicks();
            return view;
        }
        public override void OnStart()
        {
            base.OnStart();
            ThreadPool.QueueUserWorkItem(o =>
            {
                ViewModel.ViewWillAppear();
            });
        }

        public override void OnResume()
        {
            base.OnResume();
            ThreadPool.QueueUserWorkItem(o =>
            {
                ViewModel.ViewDidAppear();
            });
        }

        public override void OnPause()
        {
            base.OnPause();
            ThreadPool.QueueUserWorkItem(o =>
            {
                ViewModel.ViewWillDisappear();
            });
        }

        #endregion
        /// <summary>
        /// Virtual so subclasses can find more views. An override that skips the base call leaves
        /// ContinueButton null.
        /// </summary>
        public virtual void DefineViewComponents()
        {
            ContinueButton = _rootView.FindViewById<Button>(Resource.Id.continue_button);
        }
        
    }
}
