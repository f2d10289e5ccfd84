using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Nlopez.Smartlocation
{

    // Metadata.xml XPath interface reference: path="/api/package[@name='io.nlopez.smartlocation']/interface[@name='OnGeocodingListener']"
    [global::Android.Runtime.Register ("io/nlopez/smartlocation/OnGeocodingListener", "", "IO.Nlopez.Smartlocation.IOnGeocodingListenerInvoker")]
    public interface IOnGeocodingListener : IJavaObject
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/interface[@name='OnGeocodingListener']/method[@name='onLocationResolved' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.List&lt;io.nlopez.smartlocation.geocoding.utils.LocationAddress&gt;']]"
        [global::Android.Runtime.Register ("onLocationResolved", "(Ljava/lang/String;Ljava/util/List;)V", "GetOnLocationResolved_Ljava_lang_String_Ljava_util_List_Handler:IO.Nlopez.Smartlocation.IOnGeocodingListenerInvoker, BelraTor")]
        void OnLocationResolved (string p0, global::System.Collections.Generic.IList<global::IO.Nlopez.Smartlocation.Geocoding.Utils.LocationAddress> p1);

    }

}
