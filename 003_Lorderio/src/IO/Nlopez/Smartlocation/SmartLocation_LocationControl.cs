/*
 * Wraps the Java SmartLocation$LocationControl. Callers get it from SmartLocation.Location or
 * build it from a SmartLocation and a location provider. Config, Continuous, OneFix and Get each
 * return a control so calls can chain before Start hands a listener to Java. State returns a
 * LocationState wrapper, LastLocation reads an Android Location, and Stop calls the Java stop
 * method. Each virtual member has a cached delegate and an n_ callback through which Java-side
 * calls reach managed overrides.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace IO.Nlopez.Smartlocation {
	public partial class SmartLocation {
		// Metadata.xml XPath class reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.LocationControl']"
		[global::Android.Runtime.Register ("io/nlopez/smartlocation/SmartLocation$LocationControl", DoNotGenerateAcw=true)]
		public partial class LocationControl : global::Java.Lang.Object {

			// Metadata.xml XPath constructor reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.LocationControl']/constructor[@name='SmartLocation.LocationControl' and count(parameter)=2 and parameter[1][@type='io.nlopez.smartlocation.SmartLocation'] and parameter[2][@type='io.nlopez.smartlocation.location.LocationProvider']]"
			[Register (".ctor", "(Lio/nlopez/smartlocation/SmartLocation;Lio/nlopez/smartlocation/location/LocationProvider;)V", "")]
			public unsafe LocationControl (global::IO.Nlopez.Smartlocation.SmartLocation p0, global::IO.Nlopez.Smartlocation.Location.ILocationProvider p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero handle means this peer is being attached to an existing Java object,
				// so no new one is created.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// SmartLocation exposes Handle directly. Null becomes a null Java argument.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
					// The provider interface is cast to reach its handle, and an implementation
					// that does not derive from Java.Lang.Object throws here.
					__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
					// StartCreateInstance allocates the Java object for this object's runtime
					// type, so managed subclasses get their own Java wrapper class.
					global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Lio/nlopez/smartlocation/SmartLocation;Lio/nlopez/smartlocation/location/LocationProvider;)V", ((object) this).GetType (), __args);
					// The handle is attached before the Java constructor runs, so callbacks made
					// from it can find this peer.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lio/nlopez/smartlocation/SmartLocation;Lio/nlopez/smartlocation/location/LocationProvider;)V", this, __args);
				} finally {
					// Both arguments stay reachable until construction finishes.
					global::System.GC.KeepAlive (p0);
					global::System.GC.KeepAlive (p1);
				}
			}

			/// <summary>
			/// Used when wrapping a Java control, such as the results of Config, Continuous, OneFix
			/// or Get.
			/// </summary>
			protected LocationControl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}


			/// <summary>
			/// Delegate cache for the getLastLocation callback. Like cb_get and cb_stop, it is
			/// declared separately in each control class.
			/// </summary>
			static Delegate cb_getLastLocation;
#pragma warning disable 0169
			/// <summary>
			/// Connector named on the LastLocation getter.
			/// </summary>
			static Delegate GetGetLastLocationHandler ()
			{
				if (cb_getLastLocation == null)
					cb_getLastLocation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLastLocation);
				return cb_getLastLocation;
			}

			/// <summary>
			/// Runs when Java calls getLastLocation on a managed subclass. It reads the property
			/// and returns a new local reference.
			/// </summary>
			static IntPtr n_GetLastLocation (IntPtr jnienv, IntPtr native__this)
			{
				global::IO.Nlopez.Smartlocation.SmartLocation.LocationControl __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.LocationControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// A null property value is returned to Java as IntPtr.Zero.
				return JNIEnv.ToLocalJniHandle (__this.LastLocation);
			}
#pragma warning restore 0169

			/// <summary>
			/// Read-only property bound to Java getLastLocation(). Register sits on the getter
			/// because the getter is the member tied to the Java method.
			/// </summary>
			public virtual unsafe global::Android.Locations.Location LastLocation {
				// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.LocationControl']/method[@name='getLastLocation' and count(parameter)=0]"
				[Register ("getLastLocation", "()Landroid/location/Location;", "GetGetLastLocationHandler")]
				get {
					const string __id = "getLastLocation.()Landroid/location/Location;";
					try {
						// Each read is a new JNI call, and nothing is cached on the managed side.
						global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						// The Android Location wrapper takes the returned local reference. A null
						// result reads as null.
						return global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// Delegate cache for config(LocationParams).
			/// </summary>
			static Delegate cb_config_Lio_nlopez_smartlocation_location_config_LocationParams_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for Config.
			/// </summary>
			static Delegate GetConfig_Lio_nlopez_smartlocation_location_config_LocationParams_Handler ()
			{
				if (cb_config_Lio_nlopez_smartlocation_location_config_LocationParams_ == null)
					cb_config_Lio_nlopez_smartlocation_location_config_LocationParams_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Config_Lio_nlopez_smartlocation_location_config_LocationParams_);
				return cb_config_Lio_nlopez_smartlocation_location_config_LocationParams_;
			}

			/// <summary>
			/// Runs for Java calls to config on a managed subclass. It resolves the params and
			/// returns the resulting control.
			/// </summary>
			static IntPtr n_Config_Lio_nlopez_smartlocation_location_config_LocationParams_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Nlopez.Smartlocation.SmartLocation.LocationControl __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.LocationControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// A null params reference resolves to null and is forwarded as is.
				global::IO.Nlopez.Smartlocation.Location.Config.LocationParams p0 = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.Config.LocationParams> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::IO.Nlopez.Smartlocation.SmartLocation.LocationControl __ret = __this.Config (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			/// <summary>
			/// Delegate cache for continuous().
			/// </summary>
			static Delegate cb_continuous;
#pragma warning disable 0169
			/// <summary>
			/// Connector for Continuous.
			/// </summary>
			static Delegate GetContinuousHandler ()
			{
				if (cb_continuous == null)
					cb_continuous = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Continuous);
				return cb_continuous;
			}

			/// <summary>
			/// Forwards a Java-side continuous() to the managed Continuous.
			/// </summary>
			static IntPtr n_Continuous (IntPtr jnienv, IntPtr native__this)
			{
				global::IO.Nlopez.Smartlocation.SmartLocation.LocationControl __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.LocationControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Continuous ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Delegate cache for this control's get().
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
			/// Forwards a Java-side get() to the managed Get.
			/// </summary>
			static IntPtr n_Get (IntPtr jnienv, IntPtr native__this)
			{
				global::IO.Nlopez.Smartlocation.SmartLocation.LocationControl __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.LocationControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Get ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Delegate cache for oneFix().
			/// </summary>
			static Delegate cb_oneFix;
#pragma warning disable 0169
			/// <summary>
			/// Connector for OneFix.
			/// </summary>
			static Delegate GetOneFixHandler ()
			{
				if (cb_oneFix == null)
					cb_oneFix = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_OneFix);
				return cb_oneFix;
			}

			/// <summary>
			/// Forwards a Java-side oneFix() to the managed OneFix.
			/// </summary>
			static IntPtr n_OneFix (IntPtr jnienv, IntPtr native__this)
			{
				global::IO.Nlopez.Smartlocation.SmartLocation.LocationControl __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.LocationControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.OneFix ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Delegate cache for start(OnLocationUpdatedListener).
			/// </summary>
			static Delegate cb_start_Lio_nlopez_smartlocation_OnLocationUpdatedListener_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for Start, with a void-returning delegate shape that takes one reference.
			/// </summary>
			static Delegate GetStart_Lio_nlopez_smartlocation_OnLocationUpdatedListener_Handler ()
			{
				if (cb_start_Lio_nlopez_smartlocation_OnLocationUpdatedListener_ == null)
					cb_start_Lio_nlopez_smartlocation_OnLocationUpdatedListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Start_Lio_nlopez_smartlocation_OnLocationUpdatedListener_);
				return cb_start_Lio_nlopez_smartlocation_OnLocationUpdatedListener_;
			}

			/// <summary>
			/// Resolves the borrowed listener and calls the managed Start.
			/// </summary>
			static void n_Start_Lio_nlopez_smartlocation_OnLocationUpdatedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Nlopez.Smartlocation.SmartLocation.LocationControl __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.LocationControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::IO.Nlopez.Smartlocation.IOnLocationUpdatedListener p0 = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.IOnLocationUpdatedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Start (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Delegate cache for state().
			/// </summary>
			static Delegate cb_state;
#pragma warning disable 0169
			/// <summary>
			/// Connector for State.
			/// </summary>
			static Delegate GetStateHandler ()
			{
				if (cb_state == null)
					cb_state = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_State);
				return cb_state;
			}

			/// <summary>
			/// Forwards a Java-side state() to the managed State and returns a new local reference.
			/// </summary>
			static IntPtr n_State (IntPtr jnienv, IntPtr native__this)
			{
				global::IO.Nlopez.Smartlocation.SmartLocation.LocationControl __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.LocationControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.State ());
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
				global::IO.Nlopez.Smartlocation.SmartLocation.LocationControl __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.LocationControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Stop ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.LocationControl']/method[@name='config' and count(parameter)=1 and parameter[1][@type='io.nlopez.smartlocation.location.config.LocationParams']]"
			[Register ("config", "(Lio/nlopez/smartlocation/location/config/LocationParams;)Lio/nlopez/smartlocation/SmartLocation$LocationControl;", "GetConfig_Lio_nlopez_smartlocation_location_config_LocationParams_Handler")]
			public virtual unsafe global::IO.Nlopez.Smartlocation.SmartLocation.LocationControl Config (global::IO.Nlopez.Smartlocation.Location.Config.LocationParams p0)
			{
				// Key for config(LocationParams), which returns this control for chaining.
				const string __id = "config.(Lio/nlopez/smartlocation/location/config/LocationParams;)Lio/nlopez/smartlocation/SmartLocation$LocationControl;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// LocationParams is a concrete class, so its Handle is read directly. Null
					// sends a null Java reference.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// If Java returns this same control, GetObject returns the existing peer.
					return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.LocationControl> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the params peer reachable until Java returns.
					global::System.GC.KeepAlive (p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.LocationControl']/method[@name='continuous' and count(parameter)=0]"
			[Register ("continuous", "()Lio/nlopez/smartlocation/SmartLocation$LocationControl;", "GetContinuousHandler")]
			public virtual unsafe global::IO.Nlopez.Smartlocation.SmartLocation.LocationControl Continuous ()
			{
				// Key for the parameterless continuous(), which returns this control type.
				const string __id = "continuous.()Lio/nlopez/smartlocation/SmartLocation$LocationControl;";
				try {
					// There is no argument block. The returned reference is wrapped on the next
					// line.
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.LocationControl> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.LocationControl']/method[@name='get' and count(parameter)=0]"
			[Register ("get", "()Lio/nlopez/smartlocation/SmartLocation$LocationControl;", "GetGetHandler")]
			public virtual unsafe global::IO.Nlopez.Smartlocation.SmartLocation.LocationControl Get ()
			{
				// Key for the parameterless get().
				const string __id = "get.()Lio/nlopez/smartlocation/SmartLocation$LocationControl;";
				try {
					// Calls get() on this control's Java object.
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.LocationControl> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.LocationControl']/method[@name='oneFix' and count(parameter)=0]"
			[Register ("oneFix", "()Lio/nlopez/smartlocation/SmartLocation$LocationControl;", "GetOneFixHandler")]
			public virtual unsafe global::IO.Nlopez.Smartlocation.SmartLocation.LocationControl OneFix ()
			{
				// Key for the parameterless oneFix(), which also returns this control type.
				const string __id = "oneFix.()Lio/nlopez/smartlocation/SmartLocation$LocationControl;";
				try {
					// Calls oneFix() without arguments; the result is wrapped like the other
					// chaining calls.
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.LocationControl> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.LocationControl']/method[@name='start' and count(parameter)=1 and parameter[1][@type='io.nlopez.smartlocation.OnLocationUpdatedListener']]"
			[Register ("start", "(Lio/nlopez/smartlocation/OnLocationUpdatedListener;)V", "GetStart_Lio_nlopez_smartlocation_OnLocationUpdatedListener_Handler")]
			public virtual unsafe void Start (global::IO.Nlopez.Smartlocation.IOnLocationUpdatedListener p0)
			{
				// Key for start(OnLocationUpdatedListener), which returns void.
				const string __id = "start.(Lio/nlopez/smartlocation/OnLocationUpdatedListener;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A non-null listener must derive from Java.Lang.Object for this cast. Null
					// sends a null Java reference.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// Void call, so there is no result to wrap.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the listener peer alive until Java returns.
					global::System.GC.KeepAlive (p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.LocationControl']/method[@name='state' and count(parameter)=0]"
			[Register ("state", "()Lio/nlopez/smartlocation/location/utils/LocationState;", "GetStateHandler")]
			public virtual unsafe global::IO.Nlopez.Smartlocation.Location.Utils.LocationState State ()
			{
				// Key for state(), whose result is a LocationState in a different Java package
				// from this control.
				const string __id = "state.()Lio/nlopez/smartlocation/location/utils/LocationState;";
				try {
					// Calls state() without arguments.
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The LocationState wrapper takes the returned local reference. A null result
					// gives null.
					return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.Utils.LocationState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.LocationControl']/method[@name='stop' and count(parameter)=0]"
			[Register ("stop", "()V", "GetStopHandler")]
			public virtual unsafe void Stop ()
			{
				// Key for the parameterless, void-returning stop().
				const string __id = "stop.()V";
				try {
					// No arguments and no result.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Member table for SmartLocation$LocationControl, shared by all its instances.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/nlopez/smartlocation/SmartLocation$LocationControl", typeof (global::IO.Nlopez.Smartlocation.SmartLocation.LocationControl));

			/// <summary>
			/// JNI handle of the resolved LocationControl class.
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
			/// Threshold members that let the base tell this binding apart from managed subclasses.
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
