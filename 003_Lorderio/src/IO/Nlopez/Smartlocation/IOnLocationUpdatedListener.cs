using Android.Runtime;
using Java.Interop;

namespace IO.Nlopez.Smartlocation
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='io.nlopez.smartlocation']/interface[@name='OnLocationUpdatedListener']"
    [global::Android.Runtime.Register ("io/nlopez/smartlocation/OnLocationUpdatedListener", "", "IO.Nlopez.Smartlocation.IOnLocationUpdatedListenerInvoker")]
    public interface IOnLocationUpdatedListener : IJavaObject
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/interface[@name='OnLocationUpdatedListener']/method[@name='onLocationUpdated' and count(parameter)=1 and parameter[1][@type='android.location.Location']]"
        [global::Android.Runtime.Register ("onLocationUpdated", "(Landroid/location/Location;)V", "GetOnLocationUpdated_Landroid_location_Location_Handler:IO.Nlopez.Smartlocation.IOnLocationUpdatedListenerInvoker, BelraTor")]
        void OnLocationUpdated (global::Android.Locations.Location p0);

    }

}
