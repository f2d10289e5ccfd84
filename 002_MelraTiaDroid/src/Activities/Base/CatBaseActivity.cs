/*
 * Base for portrait activities bound to a view model of type T, which it creates itself; every
 * property change on the view model calls UpdateContent. Lifecycle steps are passed to the view
 * model: OnCreate runs DefineViewComponents and then ViewDidLoad, OnStart calls ViewWillAppear,
 * OnResume calls ViewDidAppear and OnPause calls ViewWillDisappear. Subclasses supply view lookup
 * and refresh, and can use two helpers that focus an EditText.
 */
using System;
using System.ComponentModel;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using MelraTia.Core.ViewModels.Base;
using AlriTo.Core.ViewModel;
using MelraTia.App;

namespace MelraTia.Droid.Activities.Base
{
    public abstract class CatBaseActivity<T> : FragmentActivity where T : CatBaseViewModel, new()
    {
        public T ViewModel { get; set; }

        protected CatBaseActivity()
        {
            // The view model is built and subscribed in the constructor, before OnCreate. A
            // property change raised that early reaches UpdateContent before DefineViewComponents
            // has found any views.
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
                   // Moves the caret to the end of the existing text. For example, "hello" gives
                   // SetSelection(5).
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
                imm.ShowSoftInput(editText, ShowFlags.Forced);
                imm.ToggleSoftInput(ShowFlags.Forced, HideSoftInputFlags.ImplicitOnly);
            });
        }
    }
}
