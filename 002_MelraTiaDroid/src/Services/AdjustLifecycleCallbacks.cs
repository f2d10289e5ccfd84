/*
 * Forwards each activity pause and resume to the Adjust SDK so it can tell when the app leaves and
 * returns to the foreground. The other lifecycle callbacks do nothing. The class derives from
 * Java.Lang.Object so the Java lifecycle interface can be implemented by an object visible to
 * Android.
 */
using System;
using Android.App;
using Android.OS;
using Com.Adjust.Sdk;

namespace MelraTia.Droid.Services
{
    public class AdjustLifecycleCallbacks : Java.Lang.Object, Application.IActivityLifecycleCallbacks
    {
        public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
        {
        }

        public void OnActivityDestroyed(Activity activity)
        {
        }

        public void OnActivityPaused(Activity activity)
        {
            Adjust.OnPause();
        }

        public void OnActivityResumed(Activity activity)
        {
            Adjust.OnResume();
        }

        public void OnActivitySaveInstanceState(Activity activity, Bundle outState)
        {
        }

        public void OnActivityStarted(Activity activity)
        {
        }

        public void OnActivityStopped(Activity activity)
        {
        }
    }
}
