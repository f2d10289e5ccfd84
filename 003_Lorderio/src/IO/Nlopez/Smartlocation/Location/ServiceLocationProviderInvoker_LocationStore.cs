/*
 * Wraps two Java classes for managed code over JNI: an invoker that calls a Java object
 * implementing the ServiceLocationProvider interface, and LocationStore, which reads, writes and
 * removes Location values by string key. Outbound calls look up a Java method, pack arguments into
 * a stack-allocated array, call into Java and wrap any returned reference as a managed object.
 * Inbound calls arrive at the static n_ methods, which wrap the raw handles without taking
 * ownership and forward to the managed members. The Get…Handler methods create and cache those
 * callback delegates on first use. The invoker's per-instance class reference is created in its
 * constructor and released in Dispose, and all of its method-ID lookups depend on it.
 */
#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace IO.Nlopez.Smartlocation {
	namespace Location {

		[global::Android.Runtime.Register ("io/nlopez/smartlocation/location/ServiceLocationProvider", DoNotGenerateAcw=true)]
		internal partial class IServiceLocationProviderInvoker : global::Java.Lang.Object, global::IO.Nlopez.Smartlocation.Location.IServiceLocationProvider {
			/// <summary>
			/// Peer-member table keyed on the Java interface name and this managed type;
			/// java_class_ref and JniPeerMembers both read from it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/nlopez/smartlocation/location/ServiceLocationProvider", typeof (IServiceLocationProviderInvoker));

			/// <summary>
			/// Global reference to the runtime class of the wrapped object, not to the interface;
			/// every GetMethodID below resolves against it. It is zero after Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// The interface class itself, used only by Validate to check that a handle implements
			/// it.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Reports the object's concrete class rather than the interface class held in
				// _members.
				get { return class_ref; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Hides the base GetObject so callers get the interface type, with ownership governed
			/// by transfer.
			/// </summary>
			public static new global::IO.Nlopez.Smartlocation.Location.IServiceLocationProvider GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.IServiceLocationProvider> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base-constructor argument, so a handle whose object does not
			/// implement the interface throws InvalidCastException before any wrapper state is set
			/// up. On success it returns the handle unchanged so it can be passed inline.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "io.nlopez.smartlocation.location.ServiceLocationProvider"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference at most once. Zeroing it means a second Dispose
			/// skips the delete. The base class then releases the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate has already checked the handle by the time this body runs.
			/// </summary>
			public IServiceLocationProviderInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that is only valid in the current JNI
				// frame.
				IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				// It is promoted to a global reference so the cached class outlives this call and
				// can be used by later method lookups on any call.
				this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
				// The local reference is no longer needed once the global one exists, so it is
				// freed at once.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached delegate Java calls for getServiceListener; null until
			/// GetGetServiceListenerHandler first runs.
			/// </summary>
			static Delegate cb_getServiceListener;
#pragma warning disable 0169
			/// <summary>
			/// Creates the callback delegate on first request and returns the same instance
			/// afterwards. The _JniMarshal_PP_L cast fixes its native shape: environment and this
			/// pointers in, one object reference out.
			/// </summary>
			static Delegate GetGetServiceListenerHandler ()
			{
				if (cb_getServiceListener == null)
					cb_getServiceListener = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetServiceListener);
				return cb_getServiceListener;
			}

			/// <summary>
			/// Wraps native__this with DoNotTransfer because the reference belongs to the calling
			/// Java frame. It reads the managed property and hands Java a fresh local handle for
			/// the result.
			/// </summary>
			static IntPtr n_GetServiceListener (IntPtr jnienv, IntPtr native__this)
			{
				global::IO.Nlopez.Smartlocation.Location.IServiceLocationProvider __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.IServiceLocationProvider> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.ServiceListener);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for the setServiceListener callback, filled lazily by the handler
			/// method below.
			/// </summary>
			static Delegate cb_setServiceListener_Lio_nlopez_smartlocation_utils_ServiceConnectionListener_;
#pragma warning disable 0169
			/// <summary>
			/// _JniMarshal_PPL_V matches a call with one object argument and no return value.
			/// </summary>
			static Delegate GetSetServiceListener_Lio_nlopez_smartlocation_utils_ServiceConnectionListener_Handler ()
			{
				if (cb_setServiceListener_Lio_nlopez_smartlocation_utils_ServiceConnectionListener_ == null)
					cb_setServiceListener_Lio_nlopez_smartlocation_utils_ServiceConnectionListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetServiceListener_Lio_nlopez_smartlocation_utils_ServiceConnectionListener_);
				return cb_setServiceListener_Lio_nlopez_smartlocation_utils_ServiceConnectionListener_;
			}

			/// <summary>
			/// Both the target and the listener are wrapped without taking their references, then
			/// the managed setter is invoked.
			/// </summary>
			static void n_SetServiceListener_Lio_nlopez_smartlocation_utils_ServiceConnectionListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Nlopez.Smartlocation.Location.IServiceLocationProvider __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.IServiceLocationProvider> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::IO.Nlopez.Smartlocation.Utils.IServiceConnectionListener p0 = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Utils.IServiceConnectionListener> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.ServiceListener = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance method IDs, zero until the property first needs them; the getter and
			/// setter each resolve their own.
			/// </summary>
			IntPtr id_getServiceListener;
			IntPtr id_setServiceListener_Lio_nlopez_smartlocation_utils_ServiceConnectionListener_;
			/// <summary>
			/// Reading resolves getServiceListener once, calls it, and wraps the returned local
			/// reference with TransferLocalRef, so the wrapper takes over and later frees that
			/// reference.
			/// </summary>
			public unsafe global::IO.Nlopez.Smartlocation.Utils.IServiceConnectionListener ServiceListener {
				get {
					if (id_getServiceListener == IntPtr.Zero)
						id_getServiceListener = JNIEnv.GetMethodID (class_ref, "getServiceListener", "()Lio/nlopez/smartlocation/utils/ServiceConnectionListener;");
					return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Utils.IServiceConnectionListener> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) (this)).Handle, id_getServiceListener), JniHandleOwnership.TransferLocalRef);
				}
				// Resolves setServiceListener once per instance, then passes the listener's
				// existing handle without creating a new reference.
				set {
					if (id_setServiceListener_Lio_nlopez_smartlocation_utils_ServiceConnectionListener_ == IntPtr.Zero)
						id_setServiceListener_Lio_nlopez_smartlocation_utils_ServiceConnectionListener_ = JNIEnv.GetMethodID (class_ref, "setServiceListener", "(Lio/nlopez/smartlocation/utils/ServiceConnectionListener;)V");
					// A one-slot argument array on the stack; it only has to live for the duration
					// of the call below.
					JValue* __args = stackalloc JValue [1];
					// A null listener is sent as IntPtr.Zero, which Java receives as null.
					__args [0] = new JValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setServiceListener_Lio_nlopez_smartlocation_utils_ServiceConnectionListener_, __args);
				}
			}

			/// <summary>
			/// Cached delegate for the getLastLocation callback.
			/// </summary>
			static Delegate cb_getLastLocation;
#pragma warning disable 0169
			/// <summary>
			/// Same lazy pattern as the other handlers: create once with a _JniMarshal_PP_L shape,
			/// then reuse.
			/// </summary>
			static Delegate GetGetLastLocationHandler ()
			{
				if (cb_getLastLocation == null)
					cb_getLastLocation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLastLocation);
				return cb_getLastLocation;
			}

			/// <summary>
			/// Forwards Java's getLastLocation call to the managed property and returns a new local
			/// handle for whatever it yields.
			/// </summary>
			static IntPtr n_GetLastLocation (IntPtr jnienv, IntPtr native__this)
			{
				global::IO.Nlopez.Smartlocation.Location.IServiceLocationProvider __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.IServiceLocationProvider> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.LastLocation);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for getLastLocation, resolved on first read of LastLocation.
			/// </summary>
			IntPtr id_getLastLocation;
			/// <summary>
			/// Read-only: only a getter is bound, so the location can be queried from managed code
			/// but not assigned.
			/// </summary>
			public unsafe global::Android.Locations.Location LastLocation {
				get {
					if (id_getLastLocation == IntPtr.Zero)
						id_getLastLocation = JNIEnv.GetMethodID (class_ref, "getLastLocation", "()Landroid/location/Location;");
					// The returned local reference is handed to the wrapper via TransferLocalRef
					// rather than copied.
					return global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) (this)).Handle, id_getLastLocation), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached delegate for the init(Context, Logger) callback.
			/// </summary>
			static Delegate cb_init_Landroid_content_Context_Lio_nlopez_smartlocation_utils_Logger_;
#pragma warning disable 0169
			/// <summary>
			/// _JniMarshal_PPLL_V describes two object arguments and no return value.
			/// </summary>
			static Delegate GetInit_Landroid_content_Context_Lio_nlopez_smartlocation_utils_Logger_Handler ()
			{
				if (cb_init_Landroid_content_Context_Lio_nlopez_smartlocation_utils_Logger_ == null)
					cb_init_Landroid_content_Context_Lio_nlopez_smartlocation_utils_Logger_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Init_Landroid_content_Context_Lio_nlopez_smartlocation_utils_Logger_);
				return cb_init_Landroid_content_Context_Lio_nlopez_smartlocation_utils_Logger_;
			}

			/// <summary>
			/// Wraps the context and logger without taking ownership, then calls the managed Init
			/// with them in the same order.
			/// </summary>
			static void n_Init_Landroid_content_Context_Lio_nlopez_smartlocation_utils_Logger_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::IO.Nlopez.Smartlocation.Location.IServiceLocationProvider __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.IServiceLocationProvider> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::IO.Nlopez.Smartlocation.Utils.ILogger p1 = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Utils.ILogger> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.Init (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_init_Landroid_content_Context_Lio_nlopez_smartlocation_utils_Logger_;
			/// <summary>
			/// Resolves init by its full signature, so it binds only the overload that takes a
			/// Context and a Logger.
			/// </summary>
			public unsafe void Init (global::Android.Content.Context p0, global::IO.Nlopez.Smartlocation.Utils.ILogger p1)
			{
				if (id_init_Landroid_content_Context_Lio_nlopez_smartlocation_utils_Logger_ == IntPtr.Zero)
					id_init_Landroid_content_Context_Lio_nlopez_smartlocation_utils_Logger_ = JNIEnv.GetMethodID (class_ref, "init", "(Landroid/content/Context;Lio/nlopez/smartlocation/utils/Logger;)V");
				JValue* __args = stackalloc JValue [2];
				// Each argument is sent as its existing handle, or as Java null when the managed
				// reference is null.
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_init_Landroid_content_Context_Lio_nlopez_smartlocation_utils_Logger_, __args);
			}

			/// <summary>
			/// Cached delegate for the start(listener, params, boolean) callback.
			/// </summary>
			static Delegate cb_start_Lio_nlopez_smartlocation_OnLocationUpdatedListener_Lio_nlopez_smartlocation_location_config_LocationParams_Z;
#pragma warning disable 0169
			/// <summary>
			/// _JniMarshal_PPLLZ_V: two object arguments followed by a boolean, no return value.
			/// </summary>
			static Delegate GetStart_Lio_nlopez_smartlocation_OnLocationUpdatedListener_Lio_nlopez_smartlocation_location_config_LocationParams_ZHandler ()
			{
				if (cb_start_Lio_nlopez_smartlocation_OnLocationUpdatedListener_Lio_nlopez_smartlocation_location_config_LocationParams_Z == null)
					cb_start_Lio_nlopez_smartlocation_OnLocationUpdatedListener_Lio_nlopez_smartlocation_location_config_LocationParams_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZ_V) n_Start_Lio_nlopez_smartlocation_OnLocationUpdatedListener_Lio_nlopez_smartlocation_location_config_LocationParams_Z);
				return cb_start_Lio_nlopez_smartlocation_OnLocationUpdatedListener_Lio_nlopez_smartlocation_location_config_LocationParams_Z;
			}

			/// <summary>
			/// The boolean arrives as a plain bool and is passed straight through; only the two
			/// object handles need wrapping.
			/// </summary>
			static void n_Start_Lio_nlopez_smartlocation_OnLocationUpdatedListener_Lio_nlopez_smartlocation_location_config_LocationParams_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2)
			{
				global::IO.Nlopez.Smartlocation.Location.IServiceLocationProvider __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.IServiceLocationProvider> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::IO.Nlopez.Smartlocation.IOnLocationUpdatedListener p0 = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.IOnLocationUpdatedListener> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::IO.Nlopez.Smartlocation.Location.Config.LocationParams p1 = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.Config.LocationParams> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.Start (p0, p1, p2);
			}
#pragma warning restore 0169

			IntPtr id_start_Lio_nlopez_smartlocation_OnLocationUpdatedListener_Lio_nlopez_smartlocation_location_config_LocationParams_Z;
			/// <summary>
			/// Argument slots must follow the Java signature order: listener, then location
			/// parameters, then the flag. Swapping slots would hand Java the wrong types.
			/// </summary>
			public unsafe void Start (global::IO.Nlopez.Smartlocation.IOnLocationUpdatedListener p0, global::IO.Nlopez.Smartlocation.Location.Config.LocationParams p1, bool p2)
			{
				if (id_start_Lio_nlopez_smartlocation_OnLocationUpdatedListener_Lio_nlopez_smartlocation_location_config_LocationParams_Z == IntPtr.Zero)
					id_start_Lio_nlopez_smartlocation_OnLocationUpdatedListener_Lio_nlopez_smartlocation_location_config_LocationParams_Z = JNIEnv.GetMethodID (class_ref, "start", "(Lio/nlopez/smartlocation/OnLocationUpdatedListener;Lio/nlopez/smartlocation/location/config/LocationParams;Z)V");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The flag is packed by value, so there is no handle and no null case for it.
				__args [2] = new JValue (p2);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_start_Lio_nlopez_smartlocation_OnLocationUpdatedListener_Lio_nlopez_smartlocation_location_config_LocationParams_Z, __args);
			}

			/// <summary>
			/// Cached delegate for the stop callback.
			/// </summary>
			static Delegate cb_stop;
#pragma warning disable 0169
			/// <summary>
			/// _JniMarshal_PP_V: no arguments beyond the environment and this pointers, no return
			/// value.
			/// </summary>
			static Delegate GetStopHandler ()
			{
				if (cb_stop == null)
					cb_stop = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Stop);
				return cb_stop;
			}

			/// <summary>
			/// Wraps the Java-side this pointer without taking ownership and calls the managed
			/// Stop.
			/// </summary>
			static void n_Stop (IntPtr jnienv, IntPtr native__this)
			{
				global::IO.Nlopez.Smartlocation.Location.IServiceLocationProvider __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.IServiceLocationProvider> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.Stop ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for stop, resolved the first time Stop runs.
			/// </summary>
			IntPtr id_stop;
			public unsafe void Stop ()
			{
				if (id_stop == IntPtr.Zero)
					id_stop = JNIEnv.GetMethodID (class_ref, "stop", "()V");
				// No argument array is built, since stop takes no parameters.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_stop);
			}
		}

		[global::Android.Runtime.Register ("io/nlopez/smartlocation/location/LocationStore", DoNotGenerateAcw=true)]
		public partial class LocationStore : global::Java.Lang.Object, global::IO.Nlopez.Smartlocation.Common.IStore {
			/// <summary>
			/// Peer-member table for the Java LocationStore class; the instance calls below
			/// dispatch through its InstanceMethods by name-and-signature key.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/nlopez/smartlocation/location/LocationStore", typeof (LocationStore));

			/// <summary>
			/// Unlike the invoker's per-instance global reference, this is the shared class handle
			/// owned by _members, so nothing here needs freeing.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Returns the same shared class handle as class_ref.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an already existing Java object; transfer decides whether this wrapper takes
			/// over the given reference.
			/// </summary>
			protected LocationStore (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
			public unsafe LocationStore (global::Android.Content.Context p0)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// If a handle is already set by the time the body runs, no second Java object is
				// created.
				if (Handle != IntPtr.Zero)
					return;

				// StartCreateInstance is given GetType(), so a managed subclass is created as its
				// own Java type. The handle is attached with SetHandle before
				// FinishCreateInstance, so the managed peer is bound to the Java object before
				// construction completes.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
				} finally {
					// Keeps the context wrapper alive until its raw handle is no longer in use in
					// the argument array.
					GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Cached delegate for Java calls to get(String).
			/// </summary>
			static Delegate cb_get_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetGet_Ljava_lang_String_Handler ()
			{
				if (cb_get_Ljava_lang_String_ == null)
					cb_get_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Get_Ljava_lang_String_);
				return cb_get_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the Java string to a managed one without taking its reference, then calls
			/// the virtual Get, so a managed override runs. The result goes back as a new local
			/// handle.
			/// </summary>
			static IntPtr n_Get_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Nlopez.Smartlocation.Location.LocationStore __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.LocationStore> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Android.Locations.Location __ret = __this.Get (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			/// <summary>
			/// Binds get(String) and names the handler Java uses to reach an override of this
			/// virtual method.
			/// </summary>
			[global::Android.Runtime.Register ("get", "(Ljava/lang/String;)Landroid/location/Location;", "GetGet_Ljava_lang_String_Handler")]
			public virtual unsafe global::Android.Locations.Location Get (string p0)
			{
				// Creates a local Java string that must be deleted after the call.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Dispatch is virtual, so a Java subclass's override of get is the one that
					// runs.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("get.(Ljava/lang/String;)Landroid/location/Location;", this, __args);
					// The returned local reference is taken over by the wrapper.
					return global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Runs even when the call throws, so the temporary string reference is never
					// left behind.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Cached delegate for Java calls to put(String, Location).
			/// </summary>
			static Delegate cb_put_Ljava_lang_String_Landroid_location_Location_;
#pragma warning disable 0169
			static Delegate GetPut_Ljava_lang_String_Landroid_location_Location_Handler ()
			{
				if (cb_put_Ljava_lang_String_Landroid_location_Location_ == null)
					cb_put_Ljava_lang_String_Landroid_location_Location_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Put_Ljava_lang_String_Landroid_location_Location_);
				return cb_put_Ljava_lang_String_Landroid_location_Location_;
			}

			/// <summary>
			/// Wraps the key and the location without taking ownership and forwards both to the
			/// virtual Put.
			/// </summary>
			static void n_Put_Ljava_lang_String_Landroid_location_Location_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::IO.Nlopez.Smartlocation.Location.LocationStore __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.LocationStore> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Android.Locations.Location p1 = global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.Put (p0, p1);
			}
#pragma warning restore 0169

			[global::Android.Runtime.Register ("put", "(Ljava/lang/String;Landroid/location/Location;)V", "GetPut_Ljava_lang_String_Landroid_location_Location_Handler")]
			public virtual unsafe void Put (string p0, global::Android.Locations.Location p1)
			{
				// Only the key needs a temporary Java string; the location is passed by its
				// existing handle.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_p0);
					// A null location becomes Java null.
					__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("put.(Ljava/lang/String;Landroid/location/Location;)V", this, __args);
				} finally {
					// The temporary key string is freed, and p1 is kept alive until the Java call
					// has finished using its handle.
					JNIEnv.DeleteLocalRef (native_p0);
					GC.KeepAlive (p1);
				}
			}

			/// <summary>
			/// Cached delegate for Java calls to remove(String).
			/// </summary>
			static Delegate cb_remove_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetRemove_Ljava_lang_String_Handler ()
			{
				if (cb_remove_Ljava_lang_String_ == null)
					cb_remove_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Remove_Ljava_lang_String_);
				return cb_remove_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the key and calls the virtual Remove.
			/// </summary>
			static void n_Remove_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Nlopez.Smartlocation.Location.LocationStore __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.LocationStore> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Remove (p0);
			}
#pragma warning restore 0169

			[global::Android.Runtime.Register ("remove", "(Ljava/lang/String;)V", "GetRemove_Ljava_lang_String_Handler")]
			public virtual unsafe void Remove (string p0)
			{
				// Same temporary-string pattern as Get and Put; the string is freed in finally
				// whatever the call does.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("remove.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Cached delegate for Java calls to setPreferences(SharedPreferences).
			/// </summary>
			static Delegate cb_setPreferences_Landroid_content_SharedPreferences_;
#pragma warning disable 0169
			static Delegate GetSetPreferences_Landroid_content_SharedPreferences_Handler ()
			{
				if (cb_setPreferences_Landroid_content_SharedPreferences_ == null)
					cb_setPreferences_Landroid_content_SharedPreferences_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPreferences_Landroid_content_SharedPreferences_);
				return cb_setPreferences_Landroid_content_SharedPreferences_;
			}

			/// <summary>
			/// Wraps the preferences object as the managed interface type before calling
			/// SetPreferences.
			/// </summary>
			static void n_SetPreferences_Landroid_content_SharedPreferences_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Nlopez.Smartlocation.Location.LocationStore __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.LocationStore> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::Android.Content.ISharedPreferences p0 = global::Java.Lang.Object.GetObject<global::Android.Content.ISharedPreferences> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.SetPreferences (p0);
			}
#pragma warning restore 0169

			[global::Android.Runtime.Register ("setPreferences", "(Landroid/content/SharedPreferences;)V", "GetSetPreferences_Landroid_content_SharedPreferences_Handler")]
			public virtual unsafe void SetPreferences (global::Android.Content.ISharedPreferences p0)
			{
				// No temporary reference is created here, so the finally block only keeps the
				// preferences wrapper alive for the call.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null preferences object is sent as Java null.
					__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setPreferences.(Landroid/content/SharedPreferences;)V", this, __args);
				} finally {
					GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Register maps this constant to the Java static field named PROVIDER.
			/// </summary>
			[Register ("PROVIDER")]
			public const string Provider = (string) "LocationStore";

			/// <summary>
			/// Explicit interface member that forwards to the typed Get. It uses JavaCast to
			/// present the Location as a general Java object, matching the store interface's return
			/// type.
			/// </summary>
			Java.Lang.Object global::IO.Nlopez.Smartlocation.Common.IStore.Get (string p0)
			{
				return global::Java.Interop.JavaObjectExtensions.JavaCast<Java.Lang.Object> (Get (p0));
			}

			/// <summary>
			/// The store interface accepts any Java object, so JavaCast narrows it to Location
			/// before forwarding to the typed Put.
			/// </summary>
			void global::IO.Nlopez.Smartlocation.Common.IStore.Put (string p0, Java.Lang.Object p1)
			{
				Put (p0, global::Java.Interop.JavaObjectExtensions.JavaCast<global::Android.Locations.Location> (p1));
			}

		}

	}
}
