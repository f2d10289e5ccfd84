/*
 * Base for portrait activities bound to a view model of type T that also handle the options menu,
 * back navigation, the closing animation and the soft keyboard. The view model is created in the
 * constructor, and every property change calls UpdateContent. Lifecycle steps are passed to it as
 * ViewDidLoad, ViewWillAppear, ViewDidAppear and ViewWillDisappear. Back presses and menu items go
 * to the view model, which chooses between the system back step and its own navigation.
 */
using System.ComponentModel;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.App;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.Droid.Activities.Base
{
    [Activity(Label = "CmdBaseActivity")]
    public abstract class CmdBaseActivity<T> : FragmentActivity where T : CmdBaseViewModel, new()
    {
        public T ViewModel { get; set; }

        protected CmdBaseActivity()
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
            // Density scales dp to pixels and the cast truncates: 10.5 dp at density 1.5 gives
            // 15.75, returned as 15.
            return (int)(dp * Resources.DisplayMetrics.Density);
        }


        public int DpFromPx(float px)
        {
            // The inverse of PxFromDp, also truncated: 45 px at density 2.0 gives 22.5, returned
            // as 22.
            return (int)(px / Resources.DisplayMetrics.Density);
        }
        protected override void OnCreate(Bundle savedInstanceState)
        {
            this.RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;
            base.OnCreate(savedInstanceState);

            // When the view model has no title, the activity's title stays as it was.
            if (ViewModel.Title != null)
            {
                Title = ViewModel.Title;
            }

            DefineViewComponents();

            ViewModel.ViewDidLoad();

        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            if (ViewModel.HelpIconVisible)
            {
                MenuInflater.Inflate(Resource.Menu.menu_cmmr, menu);
            }

            // The home icon needs a selected account, a view model that is not a MenuViewModel,
            // and HomeIconVisible.
            if (AccountsManager.SelectedAccount != null && !(ViewModel is MenuViewModel) && ViewModel.HomeIconVisible)
            {
                MenuInflater.Inflate(Resource.Menu.menu_home, menu);
            }

            // Returning true displays the menu even when neither resource was inflated.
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
                default:
                    // Any other item, such as the action bar's up button, is treated as a back
                    // step.
                    ViewModel.NavigateBack();
                    return true;
            }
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

        public override void Finish()
        {
            base.Finish();
            // The animation is applied right after base.Finish so it replaces the default closing
            // transition.
            OverridePendingTransition(Resource.Animation.layoutAnimationEntering, Resource.Animation.activityAnimationExit);
        }

        public override void OnBackPressed()
        {
            // The back press is logged before any check, so it is counted even when the view model
            // blocks it.
            EvreTor.Instance.AnalyticsService.BackPressed(ViewModel.AnalyticsScreenName);

            // A false result ends handling here and the press is ignored; the out flag only
            // matters when the call returns true.
            if (!ViewModel.CanNavigateBack(out var canNavigateBack))
            {
                return;
            }


            // The system back step closes this activity. It is used when the view model allows it
            // or the screen is kept off the navigation stack; otherwise the view model navigates.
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

        public void HideKeyboardForEditText(Activity activity, EditText editText)
        {
            activity.RunOnUiThread(() =>
            {
                InputMethodManager imm = (InputMethodManager)GetSystemService(InputMethodService);
                imm.HideSoftInputFromWindow(editText.WindowToken, HideSoftInputFlags.None);
            });
        }

        public void HideKeyboardForView(Activity activity)
        {
            activity.RunOnUiThread(() =>
            {

                var view = activity.CurrentFocus;
                // Does nothing when no view in the activity has focus.
                if (view != null)
                {
                    InputMethodManager imm = (InputMethodManager)GetSystemService(InputMethodService);
                    imm.HideSoftInputFromWindow(view.WindowToken, HideSoftInputFlags.None);
                }
            });
        }

        public void ShowKeyboardForEditText(Activity activity, EditText editText)
        {
            activity.RunOnUiThread(() =>
            {
                InputMethodManager imm = (InputMethodManager)GetSystemService(InputMethodService);
                imm.ShowSoftInput(editText, ShowFlags.Implicit);
            });
        }

        public void HideSoftInput()
        {
            if (Window.Attributes.SoftInputMode != SoftInput.StateAlwaysHidden)
            {
                Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);
            }
        }
    }
}
