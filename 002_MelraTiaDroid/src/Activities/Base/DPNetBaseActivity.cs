/*
 * Base for portrait activities built on BaseBugFraudActivity and bound to a view model of type T.
 * The view model is created in the constructor, and every property change calls UpdateContent.
 * Lifecycle steps are passed to it as ViewDidLoad, ViewWillAppear, ViewDidAppear and
 * ViewWillDisappear, and custom transitions play on opening and on Finish. The class also offers
 * EditText focus helpers and dp to pixel conversion.
 */
using System;
using System.ComponentModel;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.App;
using MelraTia.Core.ViewModels.Base;


namespace MelraTia.Droid.Activities.Base
{
    public abstract class DPNetBaseActivity<T> : BaseBugFraudActivity where T : DPNetBaseViewModel, new()
    {
        public T ViewModel { get; set; }

        protected DPNetBaseActivity()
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
            this.RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;
            // The opening animation is set during creation; Finish sets the matching closing one.
            OverridePendingTransition(Resource.Animation.activityAnimationEntering, Resource.Animation.layoutExitTransition);

            // Views are found before ViewDidLoad, so any refresh the view model triggers there
            // sees them.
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

        public override void Finish()
        {
            base.Finish();
            OverridePendingTransition(Resource.Animation.layoutAnimationEntering, Resource.Animation.activityAnimationExit);
        }

        public abstract void DefineViewComponents();
        public abstract void UpdateContent();

        public void ShowKeyboardOnClick(View containingView, EditText editText, Action actionBeforeFocus = null)
        {
            containingView.Click -= OnContainingViewClick;
            containingView.Click += OnContainingViewClick;

            void OnContainingViewClick(object sender, EventArgs args)
            {
               RunOnUiThread(() =>
                {
                    actionBeforeFocus?.Invoke();
                    editText.RequestFocus();
                    // The click handler only focuses the field and moves the caret to the end; it
                    // makes no input method call.
                    editText.SetSelection(editText.Text.Length);
                });
            }
        }

        public void ShowKeyboardForEditText(Activity activity, EditText editText, Action actionBeforeFocus = null)
        {
           activity.RunOnUiThread(() =>
            {
                actionBeforeFocus?.Invoke();
                editText.RequestFocus();
                editText.SetSelection(editText.Text.Length);

                InputMethodManager imm = (InputMethodManager)activity.GetSystemService(InputMethodService);
                // Both input method calls run after focus is set, and both use the forced show
                // flag.
                imm.ShowSoftInput(editText, ShowFlags.Forced);
                imm.ToggleSoftInput(ShowFlags.Forced, HideSoftInputFlags.ImplicitOnly);
            });
        }

        public int PxFromDp(float dp)
        {
            // The cast truncates: 10 dp at density 2.75 gives 27.5, returned as 27.
            return (int)(dp * Resources.DisplayMetrics.Density);
        }

        public int DpFromPx(float px)
        {
            // Also truncated: 50 px at density 3.0 gives about 16.67, returned as 16.
            return (int)(px / Resources.DisplayMetrics.Density);
        }
    }
}
