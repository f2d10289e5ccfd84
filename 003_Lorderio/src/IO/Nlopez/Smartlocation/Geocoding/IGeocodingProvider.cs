using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Nlopez.Smartlocation.Geocoding
{

    // Metadata.xml XPath interface reference: path="/api/package[@name='io.nlopez.smartlocation.geocoding']/interface[@name='GeocodingProvider']"
    [global::Android.Runtime.Register ("io/nlopez/smartlocation/geocoding/GeocodingProvider", "", "IO.Nlopez.Smartlocation.Geocoding.IGeocodingProviderInvoker")]
    public interface IGeocodingProvider : IJavaObject
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation.geocoding']/interface[@name='GeocodingProvider']/method[@name='addLocation' and count(parameter)=2 and parameter[1][@type='android.location.Location'] and parameter[2][@type='int']]"
        [global::Android.Runtime.Register ("addLocation", "(Landroid/location/Location;I)V", "GetAddLocation_Landroid_location_Location_IHandler:IO.Nlopez.Smartlocation.Geocoding.IGeocodingProviderInvoker, BelraTor")]
        void AddLocation (global::Android.Locations.Location p0, int p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation.geocoding']/interface[@name='GeocodingProvider']/method[@name='addName' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
        [global::Android.Runtime.Register ("addName", "(Ljava/lang/String;I)V", "GetAddName_Ljava_lang_String_IHandler:IO.Nlopez.Smartlocation.Geocoding.IGeocodingProviderInvoker, BelraTor")]
        void AddName (string p0, int p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation.geocoding']/interface[@name='GeocodingProvider']/method[@name='init' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='io.nlopez.smartlocation.utils.Logger']]"
        [global::Android.Runtime.Register ("init", "(Landroid/content/Context;Lio/nlopez/smartlocation/utils/Logger;)V", "GetInit_Landroid_content_Context_Lio_nlopez_smartlocation_utils_Logger_Handler:IO.Nlopez.Smartlocation.Geocoding.IGeocodingProviderInvoker, BelraTor")]
        void Init (global::Android.Content.Context p0, global::IO.Nlopez.Smartlocation.Utils.ILogger p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation.geocoding']/interface[@name='GeocodingProvider']/method[@name='start' and count(parameter)=2 and parameter[1][@type='io.nlopez.smartlocation.OnGeocodingListener'] and parameter[2][@type='io.nlopez.smartlocation.OnReverseGeocodingListener']]"
        [global::Android.Runtime.Register ("start", "(Lio/nlopez/smartlocation/OnGeocodingListener;Lio/nlopez/smartlocation/OnReverseGeocodingListener;)V", "GetStart_Lio_nlopez_smartlocation_OnGeocodingListener_Lio_nlopez_smartlocation_OnReverseGeocodingListener_Handler:IO.Nlopez.Smartlocation.Geocoding.IGeocodingProviderInvoker, BelraTor")]
        void Start (global::IO.Nlopez.Smartlocation.IOnGeocodingListener p0, global::IO.Nlopez.Smartlocation.IOnReverseGeocodingListener p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation.geocoding']/interface[@name='GeocodingProvider']/method[@name='stop' and count(parameter)=0]"
        [global::Android.Runtime.Register ("stop", "()V", "GetStopHandler:IO.Nlopez.Smartlocation.Geocoding.IGeocodingProviderInvoker, BelraTor")]
        void Stop ();

    }

}
