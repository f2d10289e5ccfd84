/*
 * Generic base for support-library fragments: it creates its view model when constructed and
 * forwards Android lifecycle callbacks to the view model's ViewDidLoad, ViewWillAppear,
 * ViewDidAppear and ViewWillDisappear hooks, each queued on the thread pool. Subclasses supply
 * three hooks. DefineViewComponents and BindClicks run from OnCreateView, and UpdateContent runs
 * from OnStart. The options menu and action bar are set up only when an account is selected. The
 * view model title is pushed onto the navigation drawer activity's action bar through
 * RunOnUiThread.
 */
using System.Threading;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using AlriTo.Core.ViewModel;
using MelraTia.App;

namespace MelraTia.Droid.Fragments
{
    /// <summary>
    /// The new() constraint lets every fragment instance build its own view model in the
    /// constructor, so ViewModel is non-null from the start.
    /// </summary>
    public abstract class BaseFragment<T> : Fragment where T : BaseViewModel, new()
    {
        #region Properties

        private T _viewModel;

        public T ViewModel
        {
            get => _viewModel;
            set => _viewModel = value;
        }

        #endregion

        public BaseFragment()
        {
            ViewModel = new T();
        }

        #region Abstract Methods
        public abstract void DefineViewComponents();
        public abstract void UpdateContent();
        public abstract void BindClicks();

        #endregion
        #region Activity Lifecycle Methods

        public override void OnCreate(Bundle savedInstanceState)
        {
            // The title is set before base.OnCreate, falling back to an empty string when the view
            // model has none yet. SetTitle applies it again after ViewDidLoad has run.
            Activity.Title = ViewModel.Title ?? string.Empty;
            base.OnCreate(savedInstanceState);
            HasOptionsMenu = true;
            // ViewDidLoad runs off the UI thread, so SetTitle has to marshal the action bar change
            // back with RunOnUiThread.
            ThreadPool.QueueUserWorkItem(o =>
            {
                ViewModel.ViewDidLoad();

                SetTitle();
            });
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            base.OnCreateOptionsMenu(menu, inflater);


            // With no selected account, the method returns before touching the action bar, so
            // neither the balance header nor toolbar_menu is shown.
            if (AccountsManager.SelectedAccount == null)
            {
                return;
            }

            // The dashboard swaps the title for the headerbalance custom view. Every other
            // fragment shows the plain title, hides the custom view and inflates toolbar_menu.
            if (this is NewDashboardFragment)
            {
                Activity.ActionBar.SetCustomView(Resource.Layout.headerbalance);
                Activity.ActionBar.SetDisplayShowTitleEnabled(false);
                Activity.ActionBar.SetDisplayShowCustomEnabled(true);
            }
            else
            {
                Activity.ActionBar.SetDisplayShowTitleEnabled(true);
                Activity.ActionBar.SetDisplayShowCustomEnabled(false);
                inflater.Inflate(Resource.Menu.toolbar_menu, menu);
            }

        }

        protected void SetTitle()
        {
            // This is a hard cast, so an application context that is not a TalbeRaApplication
            // throws InvalidCastException.
            TalbeRaApplication platformApplication = (TalbeRaApplication)Android.App.Application.Context;

            // This runs on a pool thread after ViewDidLoad, when the fragment may already be
            // detached, so a null Activity skips the update.
            if (platformApplication.NavigationDrawerActivity != null && Activity != null)
            {
                Activity.RunOnUiThread(() =>
                {
                    ((Android.App.Activity)platformApplication.NavigationDrawerActivity).ActionBar.Title = ViewModel.Title;
                });
            }
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The hooks run right after the base call and before any subclass inflates its own
            // layout, so a subclass that calls this first cannot find views in them.
            View view = base.OnCreateView(inflater, container,savedInstanceState);
            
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
            // UpdateContent runs synchronously on the UI thread while ViewWillAppear is only
            // queued, so UpdateContent can see view model state from before ViewWillAppear has
            // finished.
            UpdateContent();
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

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The action bar Home (up) item is handled like the back button and consumed.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                Activity.OnBackPressed();
                return  true;
            }

            return base.OnOptionsItemSelected(item);
        }

    }
        #endregion    
}
