using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Nlopez.Smartlocation.Geofencing
{

    // Metadata.xml XPath interface reference: path="/api/package[@name='io.nlopez.smartlocation.geofencing']/interface[@name='GeofencingProvider']"
    [global::Android.Runtime.Register ("io/nlopez/smartlocation/geofencing/GeofencingProvider", "", "IO.Nlopez.Smartlocation.Geofencing.IGeofencingProviderInvoker")]
    public interface IGeofencingProvider : IJavaObject
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation.geofencing']/interface[@name='GeofencingProvider']/method[@name='addGeofence' and count(parameter)=1 and parameter[1][@type='io.nlopez.smartlocation.geofencing.model.GeofenceModel']]"
        [global::Android.Runtime.Register ("addGeofence", "(Lio/nlopez/smartlocation/geofencing/model/GeofenceModel;)V", "GetAddGeofence_Lio_nlopez_smartlocation_geofencing_model_GeofenceModel_Handler:IO.Nlopez.Smartlocation.Geofencing.IGeofencingProviderInvoker, BelraTor")]
        void AddGeofence (global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation.geofencing']/interface[@name='GeofencingProvider']/method[@name='addGeofences' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;io.nlopez.smartlocation.geofencing.model.GeofenceModel&gt;']]"
        [global::Android.Runtime.Register ("addGeofences", "(Ljava/util/List;)V", "GetAddGeofences_Ljava_util_List_Handler:IO.Nlopez.Smartlocation.Geofencing.IGeofencingProviderInvoker, BelraTor")]
        void AddGeofences (global::System.Collections.Generic.IList<global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel> p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation.geofencing']/interface[@name='GeofencingProvider']/method[@name='init' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='io.nlopez.smartlocation.utils.Logger']]"
        [global::Android.Runtime.Register ("init", "(Landroid/content/Context;Lio/nlopez/smartlocation/utils/Logger;)V", "GetInit_Landroid_content_Context_Lio_nlopez_smartlocation_utils_Logger_Handler:IO.Nlopez.Smartlocation.Geofencing.IGeofencingProviderInvoker, BelraTor")]
        void Init (global::Android.Content.Context p0, global::IO.Nlopez.Smartlocation.Utils.ILogger p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation.geofencing']/interface[@name='GeofencingProvider']/method[@name='removeGeofence' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register ("removeGeofence", "(Ljava/lang/String;)V", "GetRemoveGeofence_Ljava_lang_String_Handler:IO.Nlopez.Smartlocation.Geofencing.IGeofencingProviderInvoker, BelraTor")]
        void RemoveGeofence (string p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation.geofencing']/interface[@name='GeofencingProvider']/method[@name='removeGeofences' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.String&gt;']]"
        [global::Android.Runtime.Register ("removeGeofences", "(Ljava/util/List;)V", "GetRemoveGeofences_Ljava_util_List_Handler:IO.Nlopez.Smartlocation.Geofencing.IGeofencingProviderInvoker, BelraTor")]
        void RemoveGeofences (global::System.Collections.Generic.IList<string> p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation.geofencing']/interface[@name='GeofencingProvider']/method[@name='start' and count(parameter)=1 and parameter[1][@type='io.nlopez.smartlocation.OnGeofencingTransitionListener']]"
        [global::Android.Runtime.Register ("start", "(Lio/nlopez/smartlocation/OnGeofencingTransitionListener;)V", "GetStart_Lio_nlopez_smartlocation_OnGeofencingTransitionListener_Handler:IO.Nlopez.Smartlocation.Geofencing.IGeofencingProviderInvoker, BelraTor")]
        void Start (global::IO.Nlopez.Smartlocation.IOnGeofencingTransitionListener p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation.geofencing']/interface[@name='GeofencingProvider']/method[@name='stop' and count(parameter)=0]"
        [global::Android.Runtime.Register ("stop", "()V", "GetStopHandler:IO.Nlopez.Smartlocation.Geofencing.IGeofencingProviderInvoker, BelraTor")]
        void Stop ();

    }

}
