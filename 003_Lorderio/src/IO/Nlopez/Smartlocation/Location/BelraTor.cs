/*
 * Declares .NET for Android binding interfaces for Java types, so managed code can call Java
 * implementations and Java can call managed implementations. Each interface's Register attribute
 * pairs a Java type name with an invoker type. The runtime uses that invoker to wrap a Java object
 * as the interface. ILocationProvider.Init receives an ILogger, and Start receives an update
 * listener, a LocationParams object and a flag. IServiceLocationProvider extends that contract
 * with an IServiceConnectionListener property. The rest are callback-only listener interfaces
 * whose single methods deliver connection states or string-carrying results back into managed
 * code.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Android.OS;

namespace IO.Nlopez.Smartlocation.Location
{
    /// <summary>
    /// The first argument is the JNI name of the Java interface, with slashes in place of dots. The
    /// third argument names the invoker class used when a Java object has to be surfaced as
    /// ILocationProvider. Renaming either the Java type or the invoker breaks that wrapping.
    /// </summary>
    [Register ("io/nlopez/smartlocation/location/LocationProvider", "", "IO.Nlopez.Smartlocation.Location.ILocationProviderInvoker")]
    public interface ILocationProvider : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
        /// <summary>
        /// The third Register value names a connector handler on the invoker type in the BelraTor
        /// assembly. If either the handler name or the assembly name changes, Java calls into a
        /// managed implementation of Init cannot be routed.
        /// </summary>
        [Register ("init", "(Landroid/content/Context;Lio/nlopez/smartlocation/utils/Logger;)V", "GetInit_Landroid_content_Context_Lio_nlopez_smartlocation_utils_Logger_Handler:IO.Nlopez.Smartlocation.Location.ILocationProviderInvoker, BelraTor")]
        void Init (global::Android.Content.Context p0, global::IO.Nlopez.Smartlocation.Utils.ILogger p1);

        /// <summary>
        /// In the JNI signature, the trailing Z before the closing parenthesis is Java boolean, so
        /// p2 arrives as a bool. The two L…; entries are object references mapped to the listener
        /// and LocationParams bindings. The final V means Start returns nothing.
        /// </summary>
        [Register ("start", "(Lio/nlopez/smartlocation/OnLocationUpdatedListener;Lio/nlopez/smartlocation/location/config/LocationParams;Z)V", "GetStart_Lio_nlopez_smartlocation_OnLocationUpdatedListener_Lio_nlopez_smartlocation_location_config_LocationParams_ZHandler:IO.Nlopez.Smartlocation.Location.ILocationProviderInvoker, BelraTor")]
        void Start (global::IO.Nlopez.Smartlocation.IOnLocationUpdatedListener p0, global::IO.Nlopez.Smartlocation.Location.Config.LocationParams p1, bool p2);

        /// <summary>
        /// "()V" declares a Java method with no arguments and a void return, which is why the
        /// managed Stop has no parameters and returns void.
        /// </summary>
        [Register ("stop", "()V", "GetStopHandler:IO.Nlopez.Smartlocation.Location.ILocationProviderInvoker, BelraTor")]
        void Stop ();

        /// <summary>
        /// The Java getter getLastLocation is exposed as a get-only property instead of a method.
        /// The Java return type android/location/Location maps to the managed
        /// Android.Locations.Location class.
        /// </summary>
        global::Android.Locations.Location LastLocation {
            // The Register attribute sits on the get accessor, not on the property. The runtime
            // binds individual Java methods, and the accessor is the piece that corresponds to
            // getLastLocation.
            [Register ("getLastLocation", "()Landroid/location/Location;", "GetGetLastLocationHandler:IO.Nlopez.Smartlocation.Location.ILocationProviderInvoker, BelraTor")]
            get;
        }
    }

    /// <summary>
    /// Because this interface inherits ILocationProvider, any managed implementation must also
    /// supply Init, Start, Stop and LastLocation. It has its own invoker type, distinct from
    /// ILocationProviderInvoker.
    /// </summary>
    [global::Android.Runtime.Register ("io/nlopez/smartlocation/location/ServiceLocationProvider", "", "IO.Nlopez.Smartlocation.Location.IServiceLocationProviderInvoker")]
    public interface IServiceLocationProvider : ILocationProvider, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
        /// <summary>
        /// One property covers two Java methods, getServiceListener and setServiceListener. The
        /// getter's return type and the setter's parameter type are both ServiceConnectionListener,
        /// which is why they could be merged into a single property.
        /// </summary>
        global::IO.Nlopez.Smartlocation.Utils.IServiceConnectionListener ServiceListener {
            // The getter maps to a Java method with no arguments that returns a
            // ServiceConnectionListener reference.
            [Register ("getServiceListener", "()Lio/nlopez/smartlocation/utils/ServiceConnectionListener;", "GetGetServiceListenerHandler:IO.Nlopez.Smartlocation.Location.IServiceLocationProviderInvoker, BelraTor")]
            get;
            // The setter binds separately, with a signature that takes one
            // ServiceConnectionListener and returns void. Each accessor therefore needs its own
            // handler name.
            [Register ("setServiceListener", "(Lio/nlopez/smartlocation/utils/ServiceConnectionListener;)V", "GetSetServiceListener_Lio_nlopez_smartlocation_utils_ServiceConnectionListener_Handler:IO.Nlopez.Smartlocation.Location.IServiceLocationProviderInvoker, BelraTor")]
            set;
        }
    }
}

namespace IO.Nlopez.Smartlocation.Utils
{
    /// <summary>
    /// Three callbacks report connection state through types from the Android.Gms.Common and
    /// Android.OS bindings. A managed class implementing the interface can be handed to Java code
    /// that expects GooglePlayServicesListener.
    /// </summary>
    [Register ("io/nlopez/smartlocation/utils/GooglePlayServicesListener", "", "IO.Nlopez.Smartlocation.Utils.IGooglePlayServicesListenerInvoker")]
    public interface IGooglePlayServicesListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// The Java Bundle is passed through as Android.OS.Bundle, and the binding does no
        /// conversion on it.
        /// </summary>
        [Register ("onConnected", "(Landroid/os/Bundle;)V", "GetOnConnected_Landroid_os_Bundle_Handler:IO.Nlopez.Smartlocation.Utils.IGooglePlayServicesListenerInvoker, BelraTor")]
        void OnConnected (global::Android.OS.Bundle p0);

        /// <summary>
        /// The parameter type comes from the Google Play Services binding namespace
        /// Android.Gms.Common. That binding must be referenced for this interface to compile.
        /// </summary>
        [Register ("onConnectionFailed", "(Lcom/google/android/gms/common/ConnectionResult;)V", "GetOnConnectionFailed_Lcom_google_android_gms_common_ConnectionResult_Handler:IO.Nlopez.Smartlocation.Utils.IGooglePlayServicesListenerInvoker, BelraTor")]
        void OnConnectionFailed (global::Android.Gms.Common.ConnectionResult p0);

        /// <summary>
        /// "(I)V" is a single Java int mapped to a C# int, and the method returns void.
        /// </summary>
        [Register ("onConnectionSuspended", "(I)V", "GetOnConnectionSuspended_IHandler:IO.Nlopez.Smartlocation.Utils.IGooglePlayServicesListenerInvoker, BelraTor")]
        void OnConnectionSuspended (int p0);
    }

    /// <summary>
    /// Binds a logger with five Java level methods: d, e, i, v and w. Each level has two overloads,
    /// one with a leading Throwable and one without, which makes ten members that all return void.
    /// </summary>
    [global::Android.Runtime.Register ("io/nlopez/smartlocation/utils/Logger", "", "IO.Nlopez.Smartlocation.Utils.ILoggerInvoker")]
    public interface ILogger : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
        /// <summary>
        /// "[Ljava/lang/Object;" is a Java Object array, surfaced as a params array so that managed
        /// callers can list arguments inline. Each argument must be a Java.Lang.Object, so plain
        /// .NET values have to be wrapped before they are passed.
        /// </summary>
        [Register ("d", "(Ljava/lang/String;[Ljava/lang/Object;)V", "GetD_Ljava_lang_String_arrayLjava_lang_Object_Handler:IO.Nlopez.Smartlocation.Utils.ILoggerInvoker, BelraTor")]
        void D (string p0, params global::Java.Lang.Object[] p1);

        /// <summary>
        /// This overload shares the Java name d with the one above. The two are told apart only by
        /// the leading Throwable in the JNI signature, which is also why each one has its own
        /// handler name.
        /// </summary>
        [Register ("d", "(Ljava/lang/Throwable;Ljava/lang/String;[Ljava/lang/Object;)V", "GetD_Ljava_lang_Throwable_Ljava_lang_String_arrayLjava_lang_Object_Handler:IO.Nlopez.Smartlocation.Utils.ILoggerInvoker, BelraTor")]
        void D (global::Java.Lang.Throwable p0, string p1, params global::Java.Lang.Object[] p2);

        /// <summary>
        /// The e overloads follow the same pair layout as d: a string plus a varargs array, and a
        /// second form that adds a leading Throwable.
        /// </summary>
        [Register ("e", "(Ljava/lang/String;[Ljava/lang/Object;)V", "GetE_Ljava_lang_String_arrayLjava_lang_Object_Handler:IO.Nlopez.Smartlocation.Utils.ILoggerInvoker, BelraTor")]
        void E (string p0, params global::Java.Lang.Object[] p1);

        [Register ("e", "(Ljava/lang/Throwable;Ljava/lang/String;[Ljava/lang/Object;)V", "GetE_Ljava_lang_Throwable_Ljava_lang_String_arrayLjava_lang_Object_Handler:IO.Nlopez.Smartlocation.Utils.ILoggerInvoker, BelraTor")]
        void E (global::Java.Lang.Throwable p0, string p1, params global::Java.Lang.Object[] p2);

        [Register ("i", "(Ljava/lang/String;[Ljava/lang/Object;)V", "GetI_Ljava_lang_String_arrayLjava_lang_Object_Handler:IO.Nlopez.Smartlocation.Utils.ILoggerInvoker, BelraTor")]
        void I (string p0, params global::Java.Lang.Object[] p1);

        [Register ("i", "(Ljava/lang/Throwable;Ljava/lang/String;[Ljava/lang/Object;)V", "GetI_Ljava_lang_Throwable_Ljava_lang_String_arrayLjava_lang_Object_Handler:IO.Nlopez.Smartlocation.Utils.ILoggerInvoker, BelraTor")]
        void I (global::Java.Lang.Throwable p0, string p1, params global::Java.Lang.Object[] p2);

        /// <summary>
        /// The v level is bound in the same way as the others. Only the Java method name and the
        /// handler name differ from the d pair.
        /// </summary>
        [Register ("v", "(Ljava/lang/String;[Ljava/lang/Object;)V", "GetV_Ljava_lang_String_arrayLjava_lang_Object_Handler:IO.Nlopez.Smartlocation.Utils.ILoggerInvoker, BelraTor")]
        void V (string p0, params global::Java.Lang.Object[] p1);

        [Register ("v", "(Ljava/lang/Throwable;Ljava/lang/String;[Ljava/lang/Object;)V", "GetV_Ljava_lang_Throwable_Ljava_lang_String_arrayLjava_lang_Object_Handler:IO.Nlopez.Smartlocation.Utils.ILoggerInvoker, BelraTor")]
        void V (global::Java.Lang.Throwable p0, string p1, params global::Java.Lang.Object[] p2);

        [Register ("w", "(Ljava/lang/String;[Ljava/lang/Object;)V", "GetW_Ljava_lang_String_arrayLjava_lang_Object_Handler:IO.Nlopez.Smartlocation.Utils.ILoggerInvoker, BelraTor")]
        void W (string p0, params global::Java.Lang.Object[] p1);

        /// <summary>
        /// The Throwable form for w is the last of the ten logger members. Each pair differs from
        /// its sibling only in that first parameter.
        /// </summary>
        [Register ("w", "(Ljava/lang/Throwable;Ljava/lang/String;[Ljava/lang/Object;)V", "GetW_Ljava_lang_Throwable_Ljava_lang_String_arrayLjava_lang_Object_Handler:IO.Nlopez.Smartlocation.Utils.ILoggerInvoker, BelraTor")]
        void W (global::Java.Lang.Throwable p0, string p1, params global::Java.Lang.Object[] p2);
    }

    /// <summary>
    /// These three callbacks take no arguments, unlike the same-named callbacks on
    /// IGooglePlayServicesListener, which carry a Bundle, a ConnectionResult or an int. Each is
    /// "()V" in Java.
    /// </summary>
    [global::Android.Runtime.Register ("io/nlopez/smartlocation/utils/ServiceConnectionListener", "", "IO.Nlopez.Smartlocation.Utils.IServiceConnectionListenerInvoker")]
    public interface IServiceConnectionListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// Being parameterless, OnConnected reports only that the connection happened, with no
        /// accompanying data.
        /// </summary>
        [global::Android.Runtime.Register ("onConnected", "()V", "GetOnConnectedHandler:IO.Nlopez.Smartlocation.Utils.IServiceConnectionListenerInvoker, BelraTor")]
        void OnConnected ();

        /// <summary>
        /// The failure callback carries no reason here, so an implementation cannot tell one
        /// failure from another through this call alone.
        /// </summary>
        [global::Android.Runtime.Register ("onConnectionFailed", "()V", "GetOnConnectionFailedHandler:IO.Nlopez.Smartlocation.Utils.IServiceConnectionListenerInvoker, BelraTor")]
        void OnConnectionFailed ();

        /// <summary>
        /// Suspension is reported without the int cause code that
        /// IGooglePlayServicesListener.OnConnectionSuspended receives.
        /// </summary>
        [global::Android.Runtime.Register ("onConnectionSuspended", "()V", "GetOnConnectionSuspendedHandler:IO.Nlopez.Smartlocation.Utils.IServiceConnectionListenerInvoker, BelraTor")]
        void OnConnectionSuspended ();
    }
}

namespace Lorderio.Elvetix.SW.Belrator.Api
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.api']/interface[@name='BELRATORConfirmStrongAuthenticationListener']"
    [global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/api/BELRATORConfirmStrongAuthenticationListener", "", "Lorderio.Elvetix.SW.Belrator.Api.IBELRATORConfirmStrongAuthenticationListenerInvoker")]
    public interface IBELRATORConfirmStrongAuthenticationListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
        // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.api']/interface[@name='BELRATORConfirmStrongAuthenticationListener']/method[@name='onResult' and count(parameter)=2 and parameter[1]['java.lang.String'] and parameter[2]['java.lang.String']]"
        [global::Android.Runtime.Register ("onResult", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnResult_Ljava_lang_String_Ljava_lang_String_Handler:Lorderio.Elvetix.SW.Belrator.Api.IBELRATORConfirmStrongAuthenticationListenerInvoker, BelraTor")]
        void OnResult (string p0, string p1);
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.api']/interface[@name='BELRATORContactlessPaymentListener']"
    [global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/api/BELRATORContactlessPaymentListener", "", "Lorderio.Elvetix.SW.Belrator.Api.IBELRATORContactlessPaymentListenerInvoker")]
    public interface IBELRATORContactlessPaymentListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

        // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.api']/interface[@name='BELRATORContactlessPaymentListener']/method[@name='getCardForPayment' and count(parameter)=0]"
        string CardForPayment {
            // The Java getter getCardForPayment returns java/lang/String and is exposed as the
            // get-only CardForPayment string property. Its Register attribute is on the accessor,
            // so Java calls to the getter route to that accessor in a managed implementation.
            [global::Android.Runtime.Register ("getCardForPayment", "()Ljava/lang/String;", "GetGetCardForPaymentHandler:Lorderio.Elvetix.SW.Belrator.Api.IBELRATORContactlessPaymentListenerInvoker, BelraTor")]
            get;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.api']/interface[@name='BELRATORContactlessPaymentListener']/method[@name='onReceivedInformation' and count(parameter)=3 and parameter[1]['android.os.Bundle'] and parameter[2]['java.lang.String'] and parameter[3]['java.lang.String']]"
        [global::Android.Runtime.Register ("onReceivedInformation", "(Landroid/os/Bundle;Ljava/lang/String;Ljava/lang/String;)V", "GetOnReceivedInformation_Landroid_os_Bundle_Ljava_lang_String_Ljava_lang_String_Handler:Lorderio.Elvetix.SW.Belrator.Api.IBELRATORContactlessPaymentListenerInvoker, BelraTor")]
        void OnReceivedInformation (global::Android.OS.Bundle p0, string p1, string p2);
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.api']/interface[@name='BELRATORGetVALMELIXFileListener']"
    [global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/api/BELRATORGetVALMELIXFileListener", "", "Lorderio.Elvetix.SW.Belrator.Api.IBELRATORGetVALMELIXFileListenerInvoker")]
    public interface IBELRATORGetVALMELIXFileListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
        // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.api']/interface[@name='BELRATORGetVALMELIXFileListener']/method[@name='onGetVALMELIXFileResult' and count(parameter)=3 and parameter[1]['lorderio.elvetix.sw.belrator.model.ValmelixFileData'] and parameter[2]['java.lang.String'] and parameter[3]['java.lang.String']]"
        [global::Android.Runtime.Register ("onGetVALMELIXFileResult", "(Lsibs/elvetix/sw/belrator/model/ValmelixFileData;Ljava/lang/String;Ljava/lang/String;)V", "GetOnGetVALMELIXFileResult_Lsibs_elvetix_sw_belrator_model_ValmelixFileData_Ljava_lang_String_Ljava_lang_String_Handler:Lorderio.Elvetix.SW.Belrator.Api.IBELRATORGetVALMELIXFileListenerInvoker, BelraTor")]
        void OnGetVALMELIXFileResult (global::Lorderio.Elvetix.SW.Belrator.Model.ValmelixFileData p0, string p1, string p2);
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.api']/interface[@name='BELRATORGetProvisionedCardsListener']"
    [global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/api/BELRATORGetProvisionedCardsListener", "", "Lorderio.Elvetix.SW.Belrator.Api.IBELRATORGetProvisionedCardsListenerInvoker")]
    public interface IBELRATORGetProvisionedCardsListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
        // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.api']/interface[@name='BELRATORGetProvisionedCardsListener']/method[@name='onGetProvisionedCardsResult' and count(parameter)=3 and parameter[1]['java.util.List'] and parameter[2]['java.lang.String'] and parameter[3]['java.lang.String']]"
        [global::Android.Runtime.Register ("onGetProvisionedCardsResult", "(Ljava/util/List;Ljava/lang/String;Ljava/lang/String;)V", "GetOnGetProvisionedCardsResult_Ljava_util_List_Ljava_lang_String_Ljava_lang_String_Handler:Lorderio.Elvetix.SW.Belrator.Api.IBELRATORGetProvisionedCardsListenerInvoker, BelraTor")]
        void OnGetProvisionedCardsResult (global::System.Collections.Generic.IList<string> p0, string p1, string p2);
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.api']/interface[@name='BELRATORGetSDKStatusListener']"
    [global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/api/BELRATORGetSDKStatusListener", "", "Lorderio.Elvetix.SW.Belrator.Api.IBELRATORGetSDKStatusListenerInvoker")]
    public interface IBELRATORGetSDKStatusListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.api']/interface[@name='BELRATORGetSDKStatusListener']/method[@name='onGetSDKStatusResult' and count(parameter)=1 and parameter[1]['lorderio.elvetix.sw.belrator.model.SDKStatus']]"
        [global::Android.Runtime.Register ("onGetSDKStatusResult", "(Lsibs/elvetix/sw/belrator/model/SDKStatus;)V", "GetOnGetSDKStatusResult_Lsibs_elvetix_sw_belrator_model_SDKStatus_Handler:Lorderio.Elvetix.SW.Belrator.Api.IBELRATORGetSDKStatusListenerInvoker, BelraTor")]
        void OnGetSDKStatusResult (global::Lorderio.Elvetix.SW.Belrator.Model.SDKStatus p0);
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.api']/interface[@name='BELRATORInitListener']"
    [global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/api/BELRATORInitListener", "", "Lorderio.Elvetix.SW.Belrator.Api.IBELRATORInitListenerInvoker")]
    public interface IBELRATORInitListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
        // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.api']/interface[@name='BELRATORInitListener']/method[@name='onInitResult' and count(parameter)=2 and parameter[1]['java.lang.String'] and parameter[2]['java.lang.String']]"
        [global::Android.Runtime.Register ("onInitResult", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnInitResult_Ljava_lang_String_Ljava_lang_String_Handler:Lorderio.Elvetix.SW.Belrator.Api.IBELRATORInitListenerInvoker, BelraTor")]
        void OnInitResult (string p0, string p1);
    }
}
