/*
 * Wraps the Java SmartLocation$GeocodingControl. Callers get it from SmartLocation.Geocoding or
 * build it from a SmartLocation and a geocoding provider. Add overloads take a Location or a
 * string, with or without an int, and return the control so calls can chain. Direct and Reverse
 * each take one input together with a listener, the three Start overloads accept a direct
 * listener, a reverse listener or both, and Stop calls the Java stop method. String arguments are
 * turned into Java strings that are deleted after the call, while object arguments are kept alive
 * until Java returns. Each virtual method has a cached delegate and an n_ callback for managed
 * overrides.
 */
using System;
using System.Linq;
using System.Text;
using Android.Runtime;
using Java.Interop;


namespace IO.Nlopez.Smartlocation {
	public partial class SmartLocation {
		// Metadata.xml XPath class reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.GeocodingControl']"
		[global::Android.Runtime.Register ("io/nlopez/smartlocation/SmartLocation$GeocodingControl", DoNotGenerateAcw=true)]
		public partial class GeocodingControl : global::Java.Lang.Object {

			// Metadata.xml XPath constructor reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.GeocodingControl']/constructor[@name='SmartLocation.GeocodingControl' and count(parameter)=2 and parameter[1][@type='io.nlopez.smartlocation.SmartLocation'] and parameter[2][@type='io.nlopez.smartlocation.geocoding.GeocodingProvider']]"
			[Register (".ctor", "(Lio/nlopez/smartlocation/SmartLocation;Lio/nlopez/smartlocation/geocoding/GeocodingProvider;)V", "")]
			public unsafe GeocodingControl (global::IO.Nlopez.Smartlocation.SmartLocation p0, global::IO.Nlopez.Smartlocation.Geocoding.IGeocodingProvider p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero handle means this peer is being attached to a Java object that
				// already exists, so no second Java instance is created.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// SmartLocation exposes Handle directly. A null outer object is passed as a
					// null Java reference.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
					// The provider interface is cast to reach its handle. A non-Java.Lang.Object
					// implementation throws InvalidCastException.
					__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
					// StartCreateInstance allocates the Java control using this object's runtime
					// type, so managed subclasses get their own Java wrapper class.
					global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Lio/nlopez/smartlocation/SmartLocation;Lio/nlopez/smartlocation/geocoding/GeocodingProvider;)V", ((object) this).GetType (), __args);
					// The handle is attached before the Java constructor runs in
					// FinishCreateInstance, so callbacks made from that constructor reach this
					// peer.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lio/nlopez/smartlocation/SmartLocation;Lio/nlopez/smartlocation/geocoding/GeocodingProvider;)V", this, __args);
				} finally {
					// Both arguments are kept reachable until construction has completed.
					global::System.GC.KeepAlive (p0);
					global::System.GC.KeepAlive (p1);
				}
			}

			/// <summary>
			/// Used when wrapping a control returned from Java, such as the result of Add or Get.
			/// </summary>
			protected GeocodingControl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}


			/// <summary>
			/// Delegate cache for add(Location). It is filled by
			/// GetAdd_Landroid_location_Location_Handler and not by Add itself.
			/// </summary>
			static Delegate cb_add_Landroid_location_Location_;
			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.GeocodingControl']/method[@name='add' and count(parameter)=1 and parameter[1][@type='android.location.Location']]"
			[Register ("add", "(Landroid/location/Location;)Lio/nlopez/smartlocation/SmartLocation$GeocodingControl;", "GetAdd_Landroid_location_Location_Handler")]
			public virtual unsafe global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl Add (global::Android.Locations.Location p0)
			{
				// Key for add(Location). The four add overloads share one Java name and differ
				// only in their descriptors.
				const string __id = "add.(Landroid/location/Location;)Lio/nlopez/smartlocation/SmartLocation$GeocodingControl;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The Location is cast to Java.Lang.Object for its handle. Null is passed
					// through as a null Java reference. Calling Add(null) with a bare null does
					// not compile, because both the Location and string overloads accept it, so
					// the null must be cast.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// If Java returns this same control, GetObject gives back the existing peer,
					// which lets chained Add calls act on one instance.
					return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the Location peer alive until Java returns.
					global::System.GC.KeepAlive (p0);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Connector for add(Location), named in its Register attribute.
			/// </summary>
			static Delegate GetAdd_Landroid_location_Location_Handler ()
			{
				if (cb_add_Landroid_location_Location_ == null)
					cb_add_Landroid_location_Location_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Add_Landroid_location_Location_);
				return cb_add_Landroid_location_Location_;
			}

			/// <summary>
			/// Runs for Java calls to add(Location) on a managed subclass. It resolves the borrowed
			/// Location and forwards it.
			/// </summary>
			static IntPtr n_Add_Landroid_location_Location_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// A null Location reference resolves to null and is passed to the override as is.
				global::Android.Locations.Location p0 = global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl __ret = __this.Add (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			static Delegate cb_add_Landroid_location_Location_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.GeocodingControl']/method[@name='add' and count(parameter)=2 and parameter[1][@type='android.location.Location'] and parameter[2][@type='int']]"
			[Register ("add", "(Landroid/location/Location;I)Lio/nlopez/smartlocation/SmartLocation$GeocodingControl;", "GetAdd_Landroid_location_Location_IHandler")]
			public virtual unsafe global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl Add (global::Android.Locations.Location p0, int p1)
			{
				// Key for add(Location, int), which returns the control for chaining.
				const string __id = "add.(Landroid/location/Location;I)Lio/nlopez/smartlocation/SmartLocation$GeocodingControl;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// The Location handle goes in slot 0 and the int in slot 1, in Java parameter
					// order.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// The int is passed by value; any value, including zero and negative numbers,
					// reaches Java unchanged.
					__args [1] = new JniArgumentValue (p1);
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Only the Location needs keeping alive, because the int is a plain value.
					global::System.GC.KeepAlive (p0);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// The delegate shape takes one reference followed by an int, matching add(Location,
			/// int).
			/// </summary>
			static Delegate GetAdd_Landroid_location_Location_IHandler ()
			{
				if (cb_add_Landroid_location_Location_I == null)
					cb_add_Landroid_location_Location_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_Add_Landroid_location_Location_I);
				return cb_add_Landroid_location_Location_I;
			}

			/// <summary>
			/// The int arrives by value, and only the Location reference needs resolving before the
			/// managed Add is called.
			/// </summary>
			static IntPtr n_Add_Landroid_location_Location_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Locations.Location p0 = global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl __ret = __this.Add (p0, p1);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			/// <summary>
			/// Delegate cache for add(String).
			/// </summary>
			static Delegate cb_add_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.GeocodingControl']/method[@name='add' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("add", "(Ljava/lang/String;)Lio/nlopez/smartlocation/SmartLocation$GeocodingControl;", "GetAdd_Ljava_lang_String_Handler")]
			public virtual unsafe global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl Add (string p0)
			{
				// Key for add(String). Unlike the Location forms, its argument is passed as a Java
				// string.
				const string __id = "add.(Ljava/lang/String;)Lio/nlopez/smartlocation/SmartLocation$GeocodingControl;";
				// A new Java string is created before the try block, so if this throws there is
				// nothing to delete. A null p0 yields a zero handle, which Java sees as null.
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The string reference itself is the argument; no managed peer is involved.
					__args [0] = new JniArgumentValue (native_p0);
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deletes the local Java string once the call is done, so repeated calls do
					// not fill the JNI local reference table.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Connector for add(String).
			/// </summary>
			static Delegate GetAdd_Ljava_lang_String_Handler ()
			{
				if (cb_add_Ljava_lang_String_ == null)
					cb_add_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Add_Ljava_lang_String_);
				return cb_add_Ljava_lang_String_;
			}

			/// <summary>
			/// Runs for Java calls to add(String) on a managed subclass. The Java string is copied
			/// into a managed string first.
			/// </summary>
			static IntPtr n_Add_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// GetString with DoNotTransfer reads the Java string without deleting the caller's
				// reference; a null reference gives null.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl __ret = __this.Add (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			/// <summary>
			/// Delegate cache for add(String, int).
			/// </summary>
			static Delegate cb_add_Ljava_lang_String_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.GeocodingControl']/method[@name='add' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
			[Register ("add", "(Ljava/lang/String;I)Lio/nlopez/smartlocation/SmartLocation$GeocodingControl;", "GetAdd_Ljava_lang_String_IHandler")]
			public virtual unsafe global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl Add (string p0, int p1)
			{
				// Key for add(String, int).
				const string __id = "add.(Ljava/lang/String;I)Lio/nlopez/smartlocation/SmartLocation$GeocodingControl;";
				// Created before the try so that the finally only deletes a handle that exists.
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_p0);
					// The int goes by value in the second slot.
					__args [1] = new JniArgumentValue (p1);
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the temporary Java string. The int needs no cleanup.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Connector for add(String, int); its delegate shape is one reference followed by an
			/// int.
			/// </summary>
			static Delegate GetAdd_Ljava_lang_String_IHandler ()
			{
				if (cb_add_Ljava_lang_String_I == null)
					cb_add_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_Add_Ljava_lang_String_I);
				return cb_add_Ljava_lang_String_I;
			}

			/// <summary>
			/// Copies the Java string, takes the int as is, and calls the managed Add(string, int).
			/// </summary>
			static IntPtr n_Add_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl __ret = __this.Add (p0, p1);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			/// <summary>
			/// Delegate cache for direct(String, OnGeocodingListener).
			/// </summary>
			static Delegate cb_direct_Ljava_lang_String_Lio_nlopez_smartlocation_OnGeocodingListener_;
			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.GeocodingControl']/method[@name='direct' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='io.nlopez.smartlocation.OnGeocodingListener']]"
			[Register ("direct", "(Ljava/lang/String;Lio/nlopez/smartlocation/OnGeocodingListener;)V", "GetDirect_Ljava_lang_String_Lio_nlopez_smartlocation_OnGeocodingListener_Handler")]
			public virtual unsafe void Direct (string p0, global::IO.Nlopez.Smartlocation.IOnGeocodingListener p1)
			{
				// Key for direct, which returns void, so no control is returned for chaining.
				const string __id = "direct.(Ljava/lang/String;Lio/nlopez/smartlocation/OnGeocodingListener;)V";
				// The string is made into a temporary Java string. Null gives a zero handle.
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_p0);
					// A non-null listener must derive from Java.Lang.Object for the cast. Null is
					// sent as a null reference.
					__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
					// Void-returning call, so there is no result to wrap.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deletes the temporary string first, then keeps the listener reachable up to
					// this point.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
					global::System.GC.KeepAlive (p1);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Connector for direct, with a two-reference, void-returning delegate shape.
			/// </summary>
			static Delegate GetDirect_Ljava_lang_String_Lio_nlopez_smartlocation_OnGeocodingListener_Handler ()
			{
				if (cb_direct_Ljava_lang_String_Lio_nlopez_smartlocation_OnGeocodingListener_ == null)
					cb_direct_Ljava_lang_String_Lio_nlopez_smartlocation_OnGeocodingListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Direct_Ljava_lang_String_Lio_nlopez_smartlocation_OnGeocodingListener_);
				return cb_direct_Ljava_lang_String_Lio_nlopez_smartlocation_OnGeocodingListener_;
			}

			/// <summary>
			/// Runs for Java calls to direct on a managed subclass. It copies the string, resolves
			/// the listener and forwards both.
			/// </summary>
			static void n_Direct_Ljava_lang_String_Lio_nlopez_smartlocation_OnGeocodingListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The string is copied without taking ownership of the Java reference.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// A null listener reference resolves to null and is passed on unchanged.
				global::IO.Nlopez.Smartlocation.IOnGeocodingListener p1 = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.IOnGeocodingListener> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.Direct (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Delegate cache for this control's get(). It is separate from the cb_get fields of
			/// the other nested controls.
			/// </summary>
			static Delegate cb_get;
#pragma warning disable 0169
			/// <summary>
			/// Connector for Get.
			/// </summary>
			static Delegate GetGetHandler ()
			{
				if (cb_get == null)
					cb_get = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Get);
				return cb_get;
			}

			/// <summary>
			/// Forwards a Java-side get() to the managed Get and returns a new local reference.
			/// </summary>
			static IntPtr n_Get (IntPtr jnienv, IntPtr native__this)
			{
				global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Get ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Delegate cache for reverse(Location, OnReverseGeocodingListener).
			/// </summary>
			static Delegate cb_reverse_Landroid_location_Location_Lio_nlopez_smartlocation_OnReverseGeocodingListener_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for Reverse, with two reference arguments and no result.
			/// </summary>
			static Delegate GetReverse_Landroid_location_Location_Lio_nlopez_smartlocation_OnReverseGeocodingListener_Handler ()
			{
				if (cb_reverse_Landroid_location_Location_Lio_nlopez_smartlocation_OnReverseGeocodingListener_ == null)
					cb_reverse_Landroid_location_Location_Lio_nlopez_smartlocation_OnReverseGeocodingListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Reverse_Landroid_location_Location_Lio_nlopez_smartlocation_OnReverseGeocodingListener_);
				return cb_reverse_Landroid_location_Location_Lio_nlopez_smartlocation_OnReverseGeocodingListener_;
			}

			/// <summary>
			/// Runs for Java calls to reverse on a managed subclass. Both references are borrowed.
			/// </summary>
			static void n_Reverse_Landroid_location_Location_Lio_nlopez_smartlocation_OnReverseGeocodingListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The Location is resolved without ownership, and null becomes null.
				global::Android.Locations.Location p0 = global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (native_p0, JniHandleOwnership.DoNotTransfer);
				// The reverse listener is resolved the same way before Reverse is called.
				global::IO.Nlopez.Smartlocation.IOnReverseGeocodingListener p1 = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.IOnReverseGeocodingListener> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.Reverse (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Delegate cache for start with a direct geocoding listener.
			/// </summary>
			static Delegate cb_start_Lio_nlopez_smartlocation_OnGeocodingListener_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for Start(IOnGeocodingListener).
			/// </summary>
			static Delegate GetStart_Lio_nlopez_smartlocation_OnGeocodingListener_Handler ()
			{
				if (cb_start_Lio_nlopez_smartlocation_OnGeocodingListener_ == null)
					cb_start_Lio_nlopez_smartlocation_OnGeocodingListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Start_Lio_nlopez_smartlocation_OnGeocodingListener_);
				return cb_start_Lio_nlopez_smartlocation_OnGeocodingListener_;
			}

			/// <summary>
			/// Forwards a Java-side start(OnGeocodingListener) to the matching managed overload.
			/// </summary>
			static void n_Start_Lio_nlopez_smartlocation_OnGeocodingListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::IO.Nlopez.Smartlocation.IOnGeocodingListener p0 = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.IOnGeocodingListener> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Start (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Delegate cache for start with both listeners.
			/// </summary>
			static Delegate cb_start_Lio_nlopez_smartlocation_OnGeocodingListener_Lio_nlopez_smartlocation_OnReverseGeocodingListener_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for the two-listener Start.
			/// </summary>
			static Delegate GetStart_Lio_nlopez_smartlocation_OnGeocodingListener_Lio_nlopez_smartlocation_OnReverseGeocodingListener_Handler ()
			{
				if (cb_start_Lio_nlopez_smartlocation_OnGeocodingListener_Lio_nlopez_smartlocation_OnReverseGeocodingListener_ == null)
					cb_start_Lio_nlopez_smartlocation_OnGeocodingListener_Lio_nlopez_smartlocation_OnReverseGeocodingListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Start_Lio_nlopez_smartlocation_OnGeocodingListener_Lio_nlopez_smartlocation_OnReverseGeocodingListener_);
				return cb_start_Lio_nlopez_smartlocation_OnGeocodingListener_Lio_nlopez_smartlocation_OnReverseGeocodingListener_;
			}

			/// <summary>
			/// Resolves both listeners and calls the managed Start(p0, p1). Either may be null.
			/// </summary>
			static void n_Start_Lio_nlopez_smartlocation_OnGeocodingListener_Lio_nlopez_smartlocation_OnReverseGeocodingListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::IO.Nlopez.Smartlocation.IOnGeocodingListener p0 = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.IOnGeocodingListener> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::IO.Nlopez.Smartlocation.IOnReverseGeocodingListener p1 = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.IOnReverseGeocodingListener> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.Start (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Delegate cache for start with only a reverse listener.
			/// </summary>
			static Delegate cb_start_Lio_nlopez_smartlocation_OnReverseGeocodingListener_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for Start(IOnReverseGeocodingListener).
			/// </summary>
			static Delegate GetStart_Lio_nlopez_smartlocation_OnReverseGeocodingListener_Handler ()
			{
				if (cb_start_Lio_nlopez_smartlocation_OnReverseGeocodingListener_ == null)
					cb_start_Lio_nlopez_smartlocation_OnReverseGeocodingListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Start_Lio_nlopez_smartlocation_OnReverseGeocodingListener_);
				return cb_start_Lio_nlopez_smartlocation_OnReverseGeocodingListener_;
			}

			/// <summary>
			/// The static type of p0 selects the reverse-listener Start overload.
			/// </summary>
			static void n_Start_Lio_nlopez_smartlocation_OnReverseGeocodingListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::IO.Nlopez.Smartlocation.IOnReverseGeocodingListener p0 = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.IOnReverseGeocodingListener> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Start (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Delegate cache for this control's stop().
			/// </summary>
			static Delegate cb_stop;
#pragma warning disable 0169
			/// <summary>
			/// Connector for Stop.
			/// </summary>
			static Delegate GetStopHandler ()
			{
				if (cb_stop == null)
					cb_stop = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Stop);
				return cb_stop;
			}

			/// <summary>
			/// Forwards a Java-side stop() to the managed Stop.
			/// </summary>
			static void n_Stop (IntPtr jnienv, IntPtr native__this)
			{
				global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Stop ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.GeocodingControl']/method[@name='get' and count(parameter)=0]"
			[Register ("get", "()Lio/nlopez/smartlocation/SmartLocation$GeocodingControl;", "GetGetHandler")]
			public virtual unsafe global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl Get ()
			{
				// Key for the parameterless get(), which returns this control type.
				const string __id = "get.()Lio/nlopez/smartlocation/SmartLocation$GeocodingControl;";
				try {
					// No argument block is needed here; the result is wrapped on the next line.
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.GeocodingControl']/method[@name='reverse' and count(parameter)=2 and parameter[1][@type='android.location.Location'] and parameter[2][@type='io.nlopez.smartlocation.OnReverseGeocodingListener']]"
			[Register ("reverse", "(Landroid/location/Location;Lio/nlopez/smartlocation/OnReverseGeocodingListener;)V", "GetReverse_Landroid_location_Location_Lio_nlopez_smartlocation_OnReverseGeocodingListener_Handler")]
			public virtual unsafe void Reverse (global::Android.Locations.Location p0, global::IO.Nlopez.Smartlocation.IOnReverseGeocodingListener p1)
			{
				// Key for reverse(Location, OnReverseGeocodingListener), which returns void.
				const string __id = "reverse.(Landroid/location/Location;Lio/nlopez/smartlocation/OnReverseGeocodingListener;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// The Location handle goes first. Null passes a null Java reference.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// A non-null listener must derive from Java.Lang.Object for this cast.
					__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
					// Void call, so there is nothing to wrap afterwards.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Both peers stay reachable until Java returns.
					global::System.GC.KeepAlive (p0);
					global::System.GC.KeepAlive (p1);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.GeocodingControl']/method[@name='start' and count(parameter)=1 and parameter[1][@type='io.nlopez.smartlocation.OnGeocodingListener']]"
			[Register ("start", "(Lio/nlopez/smartlocation/OnGeocodingListener;)V", "GetStart_Lio_nlopez_smartlocation_OnGeocodingListener_Handler")]
			public virtual unsafe void Start (global::IO.Nlopez.Smartlocation.IOnGeocodingListener p0)
			{
				// Key for start with only a direct geocoding listener. Calling Start(null) with a
				// bare null does not compile, because both single-listener overloads accept null;
				// cast it to the intended listener type.
				const string __id = "start.(Lio/nlopez/smartlocation/OnGeocodingListener;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null sends a null Java reference. A non-null listener needs to be a
					// Java.Lang.Object subclass.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the listener peer alive for the call.
					global::System.GC.KeepAlive (p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.GeocodingControl']/method[@name='start' and count(parameter)=2 and parameter[1][@type='io.nlopez.smartlocation.OnGeocodingListener'] and parameter[2][@type='io.nlopez.smartlocation.OnReverseGeocodingListener']]"
			[Register ("start", "(Lio/nlopez/smartlocation/OnGeocodingListener;Lio/nlopez/smartlocation/OnReverseGeocodingListener;)V", "GetStart_Lio_nlopez_smartlocation_OnGeocodingListener_Lio_nlopez_smartlocation_OnReverseGeocodingListener_Handler")]
			public virtual unsafe void Start (global::IO.Nlopez.Smartlocation.IOnGeocodingListener p0, global::IO.Nlopez.Smartlocation.IOnReverseGeocodingListener p1)
			{
				// Key for start with a direct listener first and a reverse listener second, in
				// that order.
				const string __id = "start.(Lio/nlopez/smartlocation/OnGeocodingListener;Lio/nlopez/smartlocation/OnReverseGeocodingListener;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// The slot order must match the descriptor: the direct listener first, then
					// the reverse listener.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
					// Void call; each listener may be null and is passed as a null Java reference.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Both listeners are kept alive until Java returns.
					global::System.GC.KeepAlive (p0);
					global::System.GC.KeepAlive (p1);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.GeocodingControl']/method[@name='start' and count(parameter)=1 and parameter[1][@type='io.nlopez.smartlocation.OnReverseGeocodingListener']]"
			[Register ("start", "(Lio/nlopez/smartlocation/OnReverseGeocodingListener;)V", "GetStart_Lio_nlopez_smartlocation_OnReverseGeocodingListener_Handler")]
			public virtual unsafe void Start (global::IO.Nlopez.Smartlocation.IOnReverseGeocodingListener p0)
			{
				// Key for start with only a reverse geocoding listener.
				const string __id = "start.(Lio/nlopez/smartlocation/OnReverseGeocodingListener;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The listener is cast to reach its handle, and null stays null.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the reverse listener reachable until the call completes.
					global::System.GC.KeepAlive (p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.GeocodingControl']/method[@name='stop' and count(parameter)=0]"
			[Register ("stop", "()V", "GetStopHandler")]
			public virtual unsafe void Stop ()
			{
				// Key for the parameterless, void-returning stop().
				const string __id = "stop.()V";
				try {
					// No arguments and no result are involved.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Member table for SmartLocation$GeocodingControl. It caches the method IDs for all
			/// the keys above.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/nlopez/smartlocation/SmartLocation$GeocodingControl", typeof (global::IO.Nlopez.Smartlocation.SmartLocation.GeocodingControl));

			/// <summary>
			/// JNI handle of the resolved GeocodingControl class.
			/// </summary>
			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Gives this nested class's member table to the base.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// The threshold members identify this binding level so the base can tell it apart from
			/// managed subclasses.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// The managed type registered with _members.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

		}
	}
}
