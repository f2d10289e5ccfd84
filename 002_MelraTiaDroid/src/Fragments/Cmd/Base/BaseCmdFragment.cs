/*
 * Base for full-screen fragments backed by a command view model. Each instance creates its own T,
 * loads it synchronously in OnCreate, sets the activity and navigation drawer titles from it, and
 * calls UpdateContent on every PropertyChanged. OnCreateView sets up subclasses in a fixed order:
 * DefineViewComponents first, then BindClicks. The later lifecycle callbacks are forwarded to the
 * view model on thread-pool threads. The class also decides how the action bar looks and treats
 * the Home item as back.
 */
using System.ComponentModel;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.App;
using MelraTia.Core;
using MelraTia.Core.ViewModels.Base;
using Java.Util;
using DorroVan;

namespace MelraTia.Droid.Fragments.Cmd.Base
{
    public abstract class BaseCmdFragment<T> : Android.Support.V4.App.Fragment where T : CmdBaseViewModel, new()
    {
        protected View _rootView;
        protected Button _continueButton;
        public T ViewModel;
        
        public abstract void UpdateContent();
        public abstract void BindClicks();

        /// <summary>
        /// The new() constraint lets every fragment instance build a fresh view model of its own.
        /// </summary>
        public BaseCmdFragment()
        {
            ViewModel = new T();
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            Activity.Title = ((CmdBaseViewModel) ViewModel).Title ?? string.Empty;
            base.OnCreate(savedInstanceState);
            HasOptionsMenu = true;
            // Unlike the dialog base, this class calls ViewDidLoad directly and does not await it.
            ViewModel.ViewDidLoad();

            SetTitle();
            ViewModel.PropertyChanged += ViewModelPropertyChanged;
        }

        public virtual void ViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateContent();
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            base.OnCreateOptionsMenu(menu, inflater);
            // Without a selected account, neither the custom header nor the account menu is
            // applied.
            if (AccountsManager.SelectedAccount == null)
            {
                return;
            }

            // The dashboard shows a custom header layout instead of the title. Every other screen
            // shows the title and the account menu.
            if (this is NewDashboardFragment)
            {
                Activity.ActionBar.SetCustomView(Resource.Layout.action_bar_header_dashboard);
                Activity.ActionBar.SetDisplayShowTitleEnabled(false);
                Activity.ActionBar.SetDisplayShowCustomEnabled(true);
            }
            else
            {
                Activity.ActionBar.SetDisplayShowTitleEnabled(true);
                Activity.ActionBar.SetDisplayShowCustomEnabled(false);
                inflater.Inflate(Resource.Menu.menu_account, menu);
            }
        }

        /// <summary>
        /// Sets the navigation drawer activity's action bar title on the UI thread. It does nothing
        /// when no drawer activity is registered.
        /// </summary>
        protected void SetTitle()
        {
            // This assumes the application is a TalbeRaApplication. If it is not, the cast
            // gives null and the next line throws.
            TalbeRaApplication platformApplication = Application.Context as TalbeRaApplication;
            if(platformApplication.NavigationDrawerActivity != null) {
                Activity.RunOnUiThread(() => {
                    ((Activity) platformApplication.NavigationDrawerActivity).ActionBar.Title = ViewModel.Title;
                });
            }
        }
        
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // Components are looked up before BindClicks because the click bindings attach to
            // fields that DefineViewComponents fills.
            DefineViewComponents();
            BindClicks();

            return view;
        }
        
        public override void OnStart()
        {
            base.OnStart();
            ThreadPool.QueueUserWorkItem(obj => {
                ViewModel.ViewWillAppear();
            });
        }

        public override void OnResume()
        {
            base.OnResume();
            ThreadPool.QueueUserWorkItem(obj => {
                ViewModel.ViewDidAppear();
            });
        }

        public override void OnPause()
        {
            base.OnPause();
            ThreadPool.QueueUserWorkItem(obj => {
                ViewModel.ViewWillDisappear();
            });
        }
        
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Home is the action bar up button. It is handled like the device back button and
            // reported as consumed.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                Activity.OnBackPressed();
                return true;
            }
            
            return base.OnOptionsItemSelected(item);
        }

         public virtual void DefineViewComponents()
         {
             _continueButton = _rootView.FindViewById<Button>(Resource.Id.buttonContinue);
         }
    }
}
