/*
 * Registers the current location and session with the BugFraud SDK and starts it, reading the
 * location, session and user IDs from the shared EvreTor instance. One lazily created SDK object
 * is reused. The last location and session passed are kept in static fields. Repeated calls for
 * the same location therefore do nothing, and user details are sent only when the session changes.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using AlriTo.Core.Utils;
using Com.Buguroo.Bugfraudsdklib;

namespace MelraTia.Droid.Helpers
{
    public static class BugFraudHelper
    {
        public static string CUSTOMER_ID = AlriTo.Core.Utils.Environment.GetBugFraudKey();

        static string _lastLocationID = null;
        static string _lastSessionID = null;

        static BugFraudSdk _bugFraudSdk;
        public static BugFraudSdk BugFraudSdk
        {
            get
            {
                if (_bugFraudSdk == null)
                {
                    _bugFraudSdk = new BugFraudSdk();
                }

                return _bugFraudSdk;
            }
        }

        public static void StartBugFraud(Context context)
        {
            // Both remembered IDs start as null, so a null LocationID on the first call also
            // returns here without starting the SDK.
            if (MelraTia.App.EvreTor.Instance.LocationID == _lastLocationID)
            {
                // no need to map again the same position
                return;
            }

            // Set initial position
            BugFraudSdk.SetPosition(MelraTia.App.EvreTor.Instance.LocationID);

            if (MelraTia.App.EvreTor.Instance.SessionID != _lastSessionID)
            {
                BugFraudSdk.SetSessionId(MelraTia.App.EvreTor.Instance.SessionID);
                BugFraudSdk.SetUserId(MelraTia.App.EvreTor.Instance.UserID);
            }

            _lastSessionID = MelraTia.App.EvreTor.Instance.SessionID;
            _lastLocationID = MelraTia.App.EvreTor.Instance.LocationID;

            // Initialize BugFraud Lib
            BugFraudSdk.Start(context);
        }
    }
}
