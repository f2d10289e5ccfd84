using Android.Runtime;
using Java.Interop;

namespace IO.Nlopez.Smartlocation
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='io.nlopez.smartlocation']/interface[@name='OnReverseGeocodingListener']"
    [global::Android.Runtime.Register ("io/nlopez/smartlocation/OnReverseGeocodingListener", "", "IO.Nlopez.Smartlocation.IOnReverseGeocodingListenerInvoker")]
    public interface IOnReverseGeocodingListener : IJavaObject
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/interface[@name='OnReverseGeocodingListener']/method[@name='onAddressResolved' and count(parameter)=2 and parameter[1][@type='android.location.Location'] and parameter[2][@type='java.util.List&lt;android.location.Address&gt;']]"
        [global::Android.Runtime.Register ("onAddressResolved", "(Landroid/location/Location;Ljava/util/List;)V", "GetOnAddressResolved_Landroid_location_Location_Ljava_util_List_Handler:IO.Nlopez.Smartlocation.IOnReverseGeocodingListenerInvoker, BelraTor")]
        void OnAddressResolved (global::Android.Locations.Location p0, global::System.Collections.Generic.IList<global::Android.Locations.Address> p1);

    }

}
