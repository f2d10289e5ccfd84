using Android.Runtime;
using Java.Interop;

namespace IO.Nlopez.Smartlocation
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='io.nlopez.smartlocation']/interface[@name='OnGeofencingTransitionListener']"
    [global::Android.Runtime.Register ("io/nlopez/smartlocation/OnGeofencingTransitionListener", "", "IO.Nlopez.Smartlocation.IOnGeofencingTransitionListenerInvoker")]
    public interface IOnGeofencingTransitionListener : IJavaObject
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/interface[@name='OnGeofencingTransitionListener']/method[@name='onGeofenceTransition' and count(parameter)=1 and parameter[1][@type='io.nlopez.smartlocation.geofencing.utils.TransitionGeofence']]"
        [global::Android.Runtime.Register ("onGeofenceTransition", "(Lio/nlopez/smartlocation/geofencing/utils/TransitionGeofence;)V", "GetOnGeofenceTransition_Lio_nlopez_smartlocation_geofencing_utils_TransitionGeofence_Handler:IO.Nlopez.Smartlocation.IOnGeofencingTransitionListenerInvoker, BelraTor")]
        void OnGeofenceTransition (global::IO.Nlopez.Smartlocation.Geofencing.Utils.TransitionGeofence p0);

    }

}
