using Android.Runtime;
using Java.Interop;

namespace IO.Nlopez.Smartlocation
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='io.nlopez.smartlocation']/interface[@name='OnActivityUpdatedListener']"
    [global::Android.Runtime.Register ("io/nlopez/smartlocation/OnActivityUpdatedListener", "", "IO.Nlopez.Smartlocation.IOnActivityUpdatedListenerInvoker")]
    public interface IOnActivityUpdatedListener : IJavaObject
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/interface[@name='OnActivityUpdatedListener']/method[@name='onActivityUpdated' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.location.DetectedActivity']]"
        [global::Android.Runtime.Register ("onActivityUpdated", "(Lcom/google/android/gms/location/DetectedActivity;)V", "GetOnActivityUpdated_Lcom_google_android_gms_location_DetectedActivity_Handler:IO.Nlopez.Smartlocation.IOnActivityUpdatedListenerInvoker, BelraTor")]
        void OnActivityUpdated (global::Android.Gms.Location.DetectedActivity p0);

    }

}
