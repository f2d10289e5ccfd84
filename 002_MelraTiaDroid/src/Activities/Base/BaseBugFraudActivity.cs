/*
 * Ties BugFraudHelper to the activity lifecycle for every subclass: StartBugFraud runs with this
 * activity on each resume, and BugFraudHelper.BugFraudSdk.Stop runs on each pause, both after the
 * base call.
 */
using Android.OS;
using Android.Support.V4.App;
using MelraTia.Droid.Helpers;

namespace MelraTia.Droid.Activities.Base
{
    public class BaseBugFraudActivity : FragmentActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        protected override void OnResume()
        {
            base.OnResume();
            BugFraudHelper.StartBugFraud(this);
        }

        protected override void OnPause()
        {
            base.OnPause();
            BugFraudHelper.BugFraudSdk.Stop();
        }
    }
}
