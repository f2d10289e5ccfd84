/*
 * Exposes the Java SmartLocation class to C#. Each public method packs its arguments into a
 * stack-allocated JNI argument block, calls the Java method named by its name-and-descriptor key
 * through the shared _members table, and wraps the returned Java object as a managed peer. The
 * static With(Context) method is the way in: it yields a SmartLocation. Location, Geocoding,
 * Geofencing, Activity and ActivityRecognition then hand back control wrappers, and each has an
 * overload that takes a provider. Every overridable method is paired with a cached delegate and a
 * static n_ callback, which the runtime finds through the connector name in Register, so a call
 * made from Java reaches a managed override.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace IO.Nlopez.Smartlocation {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation']"
	[global::Android.Runtime.Register ("io/nlopez/smartlocation/SmartLocation", DoNotGenerateAcw=true)]
	public partial class SmartLocation : global::Java.Lang.Object {

		/// <summary>
		/// Wraps a Java SmartLocation reference that already exists, for example the one returned
		/// by With. The transfer value decides whether the new peer takes over the JNI reference or
		/// leaves it with the caller.
		/// </summary>
		protected SmartLocation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation']/method[@name='activity' and count(parameter)=0]"
		[Register ("activity", "()Lio/nlopez/smartlocation/SmartLocation$ActivityRecognitionControl;", "GetActivityHandler")]
		public virtual unsafe global::IO.Nlopez.Smartlocation.SmartLocation.ActivityRecognitionControl Activity ()
		{
			// The key has the form name.descriptor: the Java method name followed by its JNI
			// signature, here no parameters and a SmartLocation$ActivityRecognitionControl result.
			// _members resolves the method ID under this key and caches it, so the text must match
			// the Java declaration exactly or the lookup fails at run time.
			const string __id = "activity.()Lio/nlopez/smartlocation/SmartLocation$ActivityRecognitionControl;";
			try {
				// There are no arguments, so null is passed in place of an argument block, and the
				// Java method is invoked on this instance's Java object.
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the wrapper, which
				// releases it, so repeated calls do not fill the JNI local reference table. A null
				// Java result comes back as null. The finally block is empty because no managed
				// argument has to be kept alive.
				return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.ActivityRecognitionControl> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate for n_Activity. It is filled on the first GetActivityHandler call
		/// and reused afterwards, so every connector lookup gets the same delegate instance.
		/// </summary>
		static Delegate cb_activity;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on Activity(). The runtime reaches it by that
		/// name when it registers the Java wrapper of a managed subclass, which is why no C# code
		/// calls it directly.
		/// </summary>
		static Delegate GetActivityHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_Activity so that a managed exception thrown
			// during the callback goes through the runtime's exception handling instead of
			// unwinding straight into native code.
			if (cb_activity == null)
				cb_activity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Activity);
			return cb_activity;
		}

		/// <summary>
		/// Runs when Java calls activity() on an object whose managed peer overrides Activity(). It
		/// finds that peer and forwards the call, so the override runs.
		/// </summary>
		static IntPtr n_Activity (IntPtr jnienv, IntPtr native__this)
		{
			// The this-reference belongs to the Java caller, so DoNotTransfer keeps the peer from
			// taking or deleting it.
			global::IO.Nlopez.Smartlocation.SmartLocation __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java expects a fresh local reference as the return value. ToLocalJniHandle creates
			// one from the managed result and returns IntPtr.Zero for null.
			return JNIEnv.ToLocalJniHandle (__this.Activity ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation']/method[@name='activity' and count(parameter)=1 and parameter[1][@type='io.nlopez.smartlocation.activity.ActivityProvider']]"
		[Register ("activity", "(Lio/nlopez/smartlocation/activity/ActivityProvider;)Lio/nlopez/smartlocation/SmartLocation$ActivityRecognitionControl;", "GetActivity_Lio_nlopez_smartlocation_activity_ActivityProvider_Handler")]
		public virtual unsafe global::IO.Nlopez.Smartlocation.SmartLocation.ActivityRecognitionControl Activity (global::IO.Nlopez.Smartlocation.Activity.IActivityProvider p0)
		{
			// The Java name is the same as in the no-argument overload but the descriptor differs,
			// so the two keys resolve to separate method IDs.
			const string __id = "activity.(Lio/nlopez/smartlocation/activity/ActivityProvider;)Lio/nlopez/smartlocation/SmartLocation$ActivityRecognitionControl;";
			try {
				// One slot per Java parameter, allocated on the stack; the pointer is why the
				// method is marked unsafe, and the block is valid only until the method returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null provider is sent as a null Java reference. A non-null p0 must derive from
				// Java.Lang.Object, otherwise this cast throws InvalidCastException before any
				// Java call is made.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.ActivityRecognitionControl> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the provider's managed peer reachable until the Java call has returned, so
				// a collection in the middle of the call cannot release the handle that was
				// passed.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the provider overload. The Java parameter type is encoded in the name
		/// to keep it apart from cb_activity.
		/// </summary>
		static Delegate cb_activity_Lio_nlopez_smartlocation_activity_ActivityProvider_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for activity(ActivityProvider). It creates the delegate for n_Activity_… once
		/// and then reuses it.
		/// </summary>
		static Delegate GetActivity_Lio_nlopez_smartlocation_activity_ActivityProvider_Handler ()
		{
			if (cb_activity_Lio_nlopez_smartlocation_activity_ActivityProvider_ == null)
				cb_activity_Lio_nlopez_smartlocation_activity_ActivityProvider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Activity_Lio_nlopez_smartlocation_activity_ActivityProvider_);
			return cb_activity_Lio_nlopez_smartlocation_activity_ActivityProvider_;
		}

		/// <summary>
		/// Runs when Java calls the provider overload on a managed subclass. Both incoming
		/// references are borrowed from the caller.
		/// </summary>
		static IntPtr n_Activity_Lio_nlopez_smartlocation_activity_ActivityProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Nlopez.Smartlocation.SmartLocation __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Resolves the raw provider reference to its managed form. A null reference becomes a
			// null p0, which is passed to the override unchanged.
			global::IO.Nlopez.Smartlocation.Activity.IActivityProvider p0 = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Activity.IActivityProvider> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::IO.Nlopez.Smartlocation.SmartLocation.ActivityRecognitionControl __ret = __this.Activity (p0);
			// The control returned by the override goes back to Java as a new local reference, or
			// as IntPtr.Zero if it is null.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation']/method[@name='activityRecognition' and count(parameter)=0]"
		[Register ("activityRecognition", "()Lio/nlopez/smartlocation/SmartLocation$ActivityRecognitionControl;", "GetActivityRecognitionHandler")]
		public virtual unsafe global::IO.Nlopez.Smartlocation.SmartLocation.ActivityRecognitionControl ActivityRecognition ()
		{
			// Calls a different Java method, activityRecognition, from Activity(), although both
			// return an ActivityRecognitionControl. Each keeps its own key, cache and connector.
			const string __id = "activityRecognition.()Lio/nlopez/smartlocation/SmartLocation$ActivityRecognitionControl;";
			try {
				// No argument block is needed for this parameterless call.
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.ActivityRecognitionControl> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for n_ActivityRecognition, filled lazily by
		/// GetActivityRecognitionHandler.
		/// </summary>
		static Delegate cb_activityRecognition;
#pragma warning disable 0169
		/// <summary>
		/// Connector referenced by name from the Register attribute on ActivityRecognition().
		/// </summary>
		static Delegate GetActivityRecognitionHandler ()
		{
			if (cb_activityRecognition == null)
				cb_activityRecognition = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ActivityRecognition);
			return cb_activityRecognition;
		}

		/// <summary>
		/// Forwards a Java-side activityRecognition() call to the managed peer's
		/// ActivityRecognition, which may be an override.
		/// </summary>
		static IntPtr n_ActivityRecognition (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Nlopez.Smartlocation.SmartLocation __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ActivityRecognition ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation']/method[@name='geocoding' and count(parameter)=0]"
		[Register ("geocoding", "()Lio/nlopez/smartlocation/SmartLocation$GeocodingControl;", "GetGeocodingHandler")]
		public virtual unsafe global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl Geocoding ()
		{
			// Geocoding follows the same two-overload scheme as Activity: a no-argument form and a
			// provider form, each returning a GeocodingControl wrapper.
			const string __id = "geocoding.()Lio/nlopez/smartlocation/SmartLocation$GeocodingControl;";
			try {
				// Invokes geocoding() on this object without arguments; the result is wrapped on
				// the next line.
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for n_Geocoding; it stays null until the connector is first asked for it.
		/// </summary>
		static Delegate cb_geocoding;
#pragma warning disable 0169
		/// <summary>
		/// Connector for geocoding(), looked up by the name given in Register.
		/// </summary>
		static Delegate GetGeocodingHandler ()
		{
			if (cb_geocoding == null)
				cb_geocoding = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Geocoding);
			return cb_geocoding;
		}

		/// <summary>
		/// Forwards a Java-side geocoding() call to the managed Geocoding(), so a subclass override
		/// takes effect.
		/// </summary>
		static IntPtr n_Geocoding (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Nlopez.Smartlocation.SmartLocation __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Geocoding ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation']/method[@name='geocoding' and count(parameter)=1 and parameter[1][@type='io.nlopez.smartlocation.geocoding.GeocodingProvider']]"
		[Register ("geocoding", "(Lio/nlopez/smartlocation/geocoding/GeocodingProvider;)Lio/nlopez/smartlocation/SmartLocation$GeocodingControl;", "GetGeocoding_Lio_nlopez_smartlocation_geocoding_GeocodingProvider_Handler")]
		public virtual unsafe global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl Geocoding (global::IO.Nlopez.Smartlocation.Geocoding.IGeocodingProvider p0)
		{
			// Key for geocoding(GeocodingProvider). The provider handle fills the single argument
			// slot.
			const string __id = "geocoding.(Lio/nlopez/smartlocation/geocoding/GeocodingProvider;)Lio/nlopez/smartlocation/SmartLocation$GeocodingControl;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null provider becomes a null Java argument. A non-null one must be a
				// Java.Lang.Object subclass or the cast throws.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Holds the provider peer alive across the Java call.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the geocoding(GeocodingProvider) callback.
		/// </summary>
		static Delegate cb_geocoding_Lio_nlopez_smartlocation_geocoding_GeocodingProvider_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the provider form of geocoding, built on first request.
		/// </summary>
		static Delegate GetGeocoding_Lio_nlopez_smartlocation_geocoding_GeocodingProvider_Handler ()
		{
			if (cb_geocoding_Lio_nlopez_smartlocation_geocoding_GeocodingProvider_ == null)
				cb_geocoding_Lio_nlopez_smartlocation_geocoding_GeocodingProvider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Geocoding_Lio_nlopez_smartlocation_geocoding_GeocodingProvider_);
			return cb_geocoding_Lio_nlopez_smartlocation_geocoding_GeocodingProvider_;
		}

		/// <summary>
		/// Runs for Java calls to geocoding(GeocodingProvider) on a managed subclass. The provider
		/// is resolved without taking ownership.
		/// </summary>
		static IntPtr n_Geocoding_Lio_nlopez_smartlocation_geocoding_GeocodingProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Nlopez.Smartlocation.SmartLocation __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null native_p0 resolves to a null provider, which is passed through to the managed
			// method.
			global::IO.Nlopez.Smartlocation.Geocoding.IGeocodingProvider p0 = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Geocoding.IGeocodingProvider> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl __ret = __this.Geocoding (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation']/method[@name='geofencing' and count(parameter)=0]"
		[Register ("geofencing", "()Lio/nlopez/smartlocation/SmartLocation$GeofencingControl;", "GetGeofencingHandler")]
		public virtual unsafe global::IO.Nlopez.Smartlocation.SmartLocation.GeofencingControl Geofencing ()
		{
			// Geofencing repeats the pattern and returns a GeofencingControl wrapper.
			const string __id = "geofencing.()Lio/nlopez/smartlocation/SmartLocation$GeofencingControl;";
			try {
				// Parameterless virtual call to geofencing().
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.GeofencingControl> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for n_Geofencing.
		/// </summary>
		static Delegate cb_geofencing;
#pragma warning disable 0169
		/// <summary>
		/// Connector for geofencing(), created once and reused.
		/// </summary>
		static Delegate GetGeofencingHandler ()
		{
			if (cb_geofencing == null)
				cb_geofencing = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Geofencing);
			return cb_geofencing;
		}

		/// <summary>
		/// Forwards Java-side geofencing() calls to the managed method.
		/// </summary>
		static IntPtr n_Geofencing (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Nlopez.Smartlocation.SmartLocation __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Geofencing ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation']/method[@name='geofencing' and count(parameter)=1 and parameter[1][@type='io.nlopez.smartlocation.geofencing.GeofencingProvider']]"
		[Register ("geofencing", "(Lio/nlopez/smartlocation/geofencing/GeofencingProvider;)Lio/nlopez/smartlocation/SmartLocation$GeofencingControl;", "GetGeofencing_Lio_nlopez_smartlocation_geofencing_GeofencingProvider_Handler")]
		public virtual unsafe global::IO.Nlopez.Smartlocation.SmartLocation.GeofencingControl Geofencing (global::IO.Nlopez.Smartlocation.Geofencing.IGeofencingProvider p0)
		{
			// Key for geofencing(GeofencingProvider); it is distinct from the no-argument key
			// above.
			const string __id = "geofencing.(Lio/nlopez/smartlocation/geofencing/GeofencingProvider;)Lio/nlopez/smartlocation/SmartLocation$GeofencingControl;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The provider interface is cast to Java.Lang.Object to reach its handle, and null
				// maps to a null Java argument.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.GeofencingControl> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps p0 reachable until Java returns.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the geofencing(GeofencingProvider) callback.
		/// </summary>
		static Delegate cb_geofencing_Lio_nlopez_smartlocation_geofencing_GeofencingProvider_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in Register for the provider overload of Geofencing.
		/// </summary>
		static Delegate GetGeofencing_Lio_nlopez_smartlocation_geofencing_GeofencingProvider_Handler ()
		{
			if (cb_geofencing_Lio_nlopez_smartlocation_geofencing_GeofencingProvider_ == null)
				cb_geofencing_Lio_nlopez_smartlocation_geofencing_GeofencingProvider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Geofencing_Lio_nlopez_smartlocation_geofencing_GeofencingProvider_);
			return cb_geofencing_Lio_nlopez_smartlocation_geofencing_GeofencingProvider_;
		}

		/// <summary>
		/// Resolves both borrowed references and calls the managed Geofencing(p0).
		/// </summary>
		static IntPtr n_Geofencing_Lio_nlopez_smartlocation_geofencing_GeofencingProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Nlopez.Smartlocation.SmartLocation __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Nlopez.Smartlocation.Geofencing.IGeofencingProvider p0 = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Geofencing.IGeofencingProvider> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::IO.Nlopez.Smartlocation.SmartLocation.GeofencingControl __ret = __this.Geofencing (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation']/method[@name='location' and count(parameter)=0]"
		[Register ("location", "()Lio/nlopez/smartlocation/SmartLocation$LocationControl;", "GetLocationHandler")]
		public virtual unsafe global::IO.Nlopez.Smartlocation.SmartLocation.LocationControl Location ()
		{
			// Location() returns the LocationControl that exposes Config, Continuous, OneFix,
			// Start, State, Stop and LastLocation.
			const string __id = "location.()Lio/nlopez/smartlocation/SmartLocation$LocationControl;";
			try {
				// No arguments, so null replaces the argument block.
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.LocationControl> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for n_Location.
		/// </summary>
		static Delegate cb_location;
#pragma warning disable 0169
		/// <summary>
		/// Connector for location(), looked up through Register.
		/// </summary>
		static Delegate GetLocationHandler ()
		{
			if (cb_location == null)
				cb_location = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Location);
			return cb_location;
		}

		/// <summary>
		/// Forwards Java-side location() calls to the managed Location().
		/// </summary>
		static IntPtr n_Location (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Nlopez.Smartlocation.SmartLocation __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Location ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation']/method[@name='location' and count(parameter)=1 and parameter[1][@type='io.nlopez.smartlocation.location.LocationProvider']]"
		[Register ("location", "(Lio/nlopez/smartlocation/location/LocationProvider;)Lio/nlopez/smartlocation/SmartLocation$LocationControl;", "GetLocation_Lio_nlopez_smartlocation_location_LocationProvider_Handler")]
		public virtual unsafe global::IO.Nlopez.Smartlocation.SmartLocation.LocationControl Location (global::IO.Nlopez.Smartlocation.Location.ILocationProvider p0)
		{
			// Key for location(LocationProvider). Only the descriptor separates it from the
			// no-argument form.
			const string __id = "location.(Lio/nlopez/smartlocation/location/LocationProvider;)Lio/nlopez/smartlocation/SmartLocation$LocationControl;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null sends a null Java reference. A non-null provider must derive from
				// Java.Lang.Object for the cast to succeed.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.LocationControl> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the provider peer alive for the duration of the call.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the location(LocationProvider) callback.
		/// </summary>
		static Delegate cb_location_Lio_nlopez_smartlocation_location_LocationProvider_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the provider overload of Location.
		/// </summary>
		static Delegate GetLocation_Lio_nlopez_smartlocation_location_LocationProvider_Handler ()
		{
			if (cb_location_Lio_nlopez_smartlocation_location_LocationProvider_ == null)
				cb_location_Lio_nlopez_smartlocation_location_LocationProvider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Location_Lio_nlopez_smartlocation_location_LocationProvider_);
			return cb_location_Lio_nlopez_smartlocation_location_LocationProvider_;
		}

		/// <summary>
		/// Runs for Java calls to location(LocationProvider) on a managed subclass. It resolves the
		/// provider and forwards it.
		/// </summary>
		static IntPtr n_Location_Lio_nlopez_smartlocation_location_LocationProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Nlopez.Smartlocation.SmartLocation __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Nlopez.Smartlocation.Location.ILocationProvider p0 = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.ILocationProvider> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::IO.Nlopez.Smartlocation.SmartLocation.LocationControl __ret = __this.Location (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation']/method[@name='with' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("with", "(Landroid/content/Context;)Lio/nlopez/smartlocation/SmartLocation;", "")]
		public static unsafe global::IO.Nlopez.Smartlocation.SmartLocation With (global::Android.Content.Context p0)
		{
			// Static entry point. Its Register connector is empty because a static method cannot
			// be overridden, so it has no delegate cache and no n_ callback.
			const string __id = "with.(Landroid/content/Context;)Lio/nlopez/smartlocation/SmartLocation;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// StaticMethods.InvokeObjectMethod calls the static Java with(Context) on the
				// class itself; no instance is involved.
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// If a managed peer is already registered for the returned Java object, GetObject
				// returns that peer; otherwise it builds a wrapper. A null result gives null.
				return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Context peer alive until the static call has returned.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// One member table shared by every SmartLocation instance. It holds the JNI class name
		/// used to resolve the Java class and caches the method IDs keyed by the __id strings
		/// above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/nlopez/smartlocation/SmartLocation", typeof (global::IO.Nlopez.Smartlocation.SmartLocation));

		/// <summary>
		/// The raw JNI handle of the resolved Java class, read from the shared member table.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the shared member table to the Java.Lang.Object base. It is hidden from the
		/// debugger and from editor completion because callers have no use for it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base which Java class and which managed type
		/// this binding stands for, so it can tell this bound type apart from managed subclasses of
		/// it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the managed type registered with _members, which is SmartLocation itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
