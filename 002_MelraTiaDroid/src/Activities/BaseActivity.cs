/*
 * Base for plain activities. It ends the process when an activity other than the splash screen is
 * built while no current activity is recorded, locks portrait, colours the action bar below API
 * 21, and offers keyboard helpers. Home and action_home act as back.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using MelraTia.App;
using MelraTia.Droid.Utils;
using Java.Lang;
using DorroVan;

namespace MelraTia.Droid.Activities
{
    [Activity(Label = "BaseActivity")]
    public class BaseActivity : Base.BaseBugFraudActivity
    {
        public BaseActivity() : base()
        {
            // A null CurrentActivity at construction means this activity is starting without the
            // normal launch path. JavaSystem.Exit(0) ends the process instead of letting it run.
            if (TalbeRaApplication.Instance.CurrentActivity == null && !(this is SplashScreenActivity))
            {
                // https://stackoverflow.com/questions/32671374/how-to-stop-current-app-from-previous-activities-in-backstack-on-activity-creat
                Log.Error("STACKCRASH", "Constructor - Entered Recover Mode for Crashing Through the Backstack");
                JavaSystem.Exit(0);
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            //Lock Device Orientation
            RequestedOrientation = ScreenOrientation.Portrait;

            // On API 21 and later, the action bar keeps its theme colour.
            if ((int) Build.VERSION.SdkInt < 21)
            {
                ActionBar?.SetBackgroundDrawable(
                    new ColorDrawable(AndroidColor.GetColorFromComponentColor(VMColor.DrateTor)));
            }
        }

        /// <summary>
        /// Focuses the field, asks the window to show the soft keyboard, and puts the cursor at the
        /// end of the text, all on the UI thread.
        /// </summary>
        public void ShowKeyboardForEditText(Activity activity, EditText editText)
        {
            activity.RunOnUiThread(() =>
            {
                editText.RequestFocus();
                Window.SetSoftInputMode(SoftInput.StateVisible);
                editText.SetSelection(editText.Text.Length);
            });
        }

        /// <summary>
        /// Method to request focus on a given EditText and show the keyboard when the user presses the EditText
        /// </summary>
        /// <param name="context">Activity that contains the views</param>
        /// <param name="containingView">View to be clicked (eg. the EditText or its contaning layout)</param>
        /// <param name="editText">EditText that will receive focus</param>
        /// <param name="actionBeforeFocus">An optional Action to execute (eg. hide error state) before requesting focus</param>
        public void ShowKeyboardOnClick(Context context, View containingView, EditText editText, System.Action actionBeforeFocus = null)
        {
            // Each call adds another Click handler, so calling this twice for the same view runs
            // the action twice.
            containingView.Click += (sender, args) =>
            {
                (context as Activity)?.RunOnUiThread(() =>
                {
                    actionBeforeFocus?.Invoke();

                    editText.RequestFocus();
                    editText.SetSelection(editText.Text.Length);
                });
            };
        }

        public void HideKeyboardForEditText(Activity activity, EditText editText)
        {
            activity.RunOnUiThread(() =>
            {
                // Returns without doing anything when the service is not an InputMethodManager.
                if (!(GetSystemService(InputMethodService) is InputMethodManager inputMethodManager))
                    return;

                inputMethodManager.HideSoftInputFromWindow(editText.WindowToken, 0);
            });
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                // The system up arrow and the custom home item both go through OnBackPressed, so
                // subclass back logic applies to them as well.
                case Android.Resource.Id.Home:
                case Resource.Id.action_home:
                    OnBackPressed();
                    return true;

                default:
                    return base.OnOptionsItemSelected(item);
            }
        }
    }
}
