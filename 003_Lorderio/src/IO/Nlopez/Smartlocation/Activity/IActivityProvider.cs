using Android.Runtime;
using Java.Interop;

namespace IO.Nlopez.Smartlocation.Activity
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='io.nlopez.smartlocation.activity']/interface[@name='ActivityProvider']"
    [global::Android.Runtime.Register ("io/nlopez/smartlocation/activity/ActivityProvider", "", "IO.Nlopez.Smartlocation.Activity.IActivityProviderInvoker")]
    public interface IActivityProvider : IJavaObject
    {

        /// <summary>
        /// The Java side has only the getLastActivity method, so the registration sits on the get
        /// accessor and there is no setter. Adding one would need its own registered Java method.
        /// The "getLastActivity" name and the ()Lcom/google/android/gms/location/DetectedActivity;
        /// signature must match the Java method exactly. The handler named in the attribute must
        /// exist on IActivityProviderInvoker in the BelraTor assembly. Otherwise calls through this
        /// property fail at run time, not at compile time.
        /// </summary>
        global::Android.Gms.Location.DetectedActivity LastActivity {
            // Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation.activity']/interface[@name='ActivityProvider']/method[@name='getLastActivity' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getLastActivity", "()Lcom/google/android/gms/location/DetectedActivity;", "GetGetLastActivityHandler:IO.Nlopez.Smartlocation.Activity.IActivityProviderInvoker, BelraTor")]
            get;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation.activity']/interface[@name='ActivityProvider']/method[@name='init' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='io.nlopez.smartlocation.utils.Logger']]"
        [global::Android.Runtime.Register ("init", "(Landroid/content/Context;Lio/nlopez/smartlocation/utils/Logger;)V", "GetInit_Landroid_content_Context_Lio_nlopez_smartlocation_utils_Logger_Handler:IO.Nlopez.Smartlocation.Activity.IActivityProviderInvoker, BelraTor")]
        void Init (global::Android.Content.Context p0, global::IO.Nlopez.Smartlocation.Utils.ILogger p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation.activity']/interface[@name='ActivityProvider']/method[@name='start' and count(parameter)=2 and parameter[1][@type='io.nlopez.smartlocation.OnActivityUpdatedListener'] and parameter[2][@type='io.nlopez.smartlocation.activity.config.ActivityParams']]"
        [global::Android.Runtime.Register ("start", "(Lio/nlopez/smartlocation/OnActivityUpdatedListener;Lio/nlopez/smartlocation/activity/config/ActivityParams;)V", "GetStart_Lio_nlopez_smartlocation_OnActivityUpdatedListener_Lio_nlopez_smartlocation_activity_config_ActivityParams_Handler:IO.Nlopez.Smartlocation.Activity.IActivityProviderInvoker, BelraTor")]
        void Start (global::IO.Nlopez.Smartlocation.IOnActivityUpdatedListener p0, global::IO.Nlopez.Smartlocation.Activity.Config.ActivityParams p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation.activity']/interface[@name='ActivityProvider']/method[@name='stop' and count(parameter)=0]"
        [global::Android.Runtime.Register ("stop", "()V", "GetStopHandler:IO.Nlopez.Smartlocation.Activity.IActivityProviderInvoker, BelraTor")]
        void Stop ();

    }

}
