/*
 * Base activity for PIN screens. It creates its own view model of type T in the constructor and
 * forwards lifecycle events to it: OnCreate to ViewDidLoad, OnStart to ViewWillAppear, OnResume to
 * ViewDidAppear and OnPause to ViewWillDisappear. It also locks the screen to portrait, plays a
 * slide animation on finish and routes back presses through the view model.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.App;
using MelraTia.Core.ViewModels.CardWallet;
using MelraTia.Droid.Activities.Base;

namespace MelraTia.Droid.Activities.Cmd.VirtualCardRequest
{
    [Activity(Label = "CmdVCRBasePinVMActivity")]
    public abstract class CmdVCRBasePinVMActivity<T> : BaseActivity where T : CwBasePinViewModel, new()
    {
        public T ViewModel { get; set; }

        protected CmdVCRBasePinVMActivity()
        {
            ViewModel = new T();
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            RequestedOrientation = ScreenOrientation.Portrait;

            // The activity title is replaced only when the view model supplies a non-null Title.
            if (ViewModel.Title != null)
            {
                Title = ViewModel.Title;
            }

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
            OverridePendingTransition(
                Resource.Animation.left_in_right_out_animation,
                Resource.Animation.right_in_left2_out_animation);
        }

        /// <summary>
        /// Every back press is reported to analytics, but nothing else happens when CanNavigateBack
        /// returns false. The native back is used when the screen came from the foreground or is
        /// kept off the navigation stack; otherwise the view model navigates back itself.
        /// </summary>
        public override void OnBackPressed()
        {
            EvreTor.Instance.AnalyticsService.BackPressed(ViewModel.AnalyticsScreenName);

            if (ViewModel.CanNavigateBack(out bool hasComeFromForeground))
            {
                if (hasComeFromForeground || ViewModel.ShouldNotBeAddedToNavigationStack)
                {
                    base.OnBackPressed();
                }
                else
                {
                    ViewModel.NavigateBack();
                }
            }
        }

        public void HideKeyboardForEditText(Activity activity, EditText editText)
        {
            // The work is posted to the passed activity's UI thread, but GetSystemService is
            // called on this activity, not on the one passed in.
            activity.RunOnUiThread(() =>
            {
                var inputMethodManager = GetSystemService(Context.InputMethodService) as Android.Views.InputMethods.InputMethodManager;
                inputMethodManager.HideSoftInputFromWindow(editText.WindowToken, 0);
            });
        }
    }
}
