/*
 * Binds a Java helper that reports whether location providers and location settings are available.
 * A caller gets an instance through the static With method by passing an Android Context, then
 * reads the boolean properties or calls LocationServicesEnabled. Each read is a fresh JNI call,
 * and nothing is cached on the managed side. Every member also has a static n_ callback and a
 * lazily created delegate, so that Java can reach a managed subclass that overrides it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Nlopez.Smartlocation.Location.Utils
{
	/// <summary>
	/// <para>Helper to check the location state of the device.</para>
	/// </summary>
	/// <java-name>
	/// io/nlopez/smartlocation/location/utils/LocationState
	/// </java-name>
	[global::Android.Runtime.Register ("io/nlopez/smartlocation/location/utils/LocationState", DoNotGenerateAcw=true)]
	public partial class LocationState : global::Java.Lang.Object {

		/// <summary>
		/// The helper's own JNI class handle, read from _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base class this helper's lookup table, so inherited member resolution targets
		/// LocationState.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Interoperability", "CA1416:Validate platform compatibility", Justification = "Type is not compatible on Android.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType below both come from _members, describing this
		/// binding's JNI class and managed type.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Interoperability", "CA1416:Validate platform compatibility", Justification = "Type is not compatible on Android.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Interoperability", "CA1416:Validate platform compatibility", Justification = "Type is not compatible on Android.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. It is protected, so callers obtain instances from With.
		/// </summary>
		protected LocationState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		/// <summary>
		/// Lookup table shared by With, the properties, LocationServicesEnabled and every callback
		/// in this class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/nlopez/smartlocation/location/utils/LocationState", typeof (LocationState));
		/// <summary>
		/// Delegate caches, one per overridable member. Each is filled on first request by its
		/// Get...Handler method and reused afterwards.
		/// </summary>
		static Delegate cb_isAnyProviderAvailable;
		static Delegate cb_isGpsAvailable;
		static Delegate cb_isMockSettingEnabled;
		static Delegate cb_isNetworkAvailable;
		static Delegate cb_isPassiveAvailable;
		static Delegate cb_locationServicesEnabled;
		/// <java-name>
		/// isAnyProviderAvailable
		/// </java-name>
		public virtual unsafe bool IsAnyProviderAvailable {
			[global::Android.Runtime.Register ("isAnyProviderAvailable", "()Z", "GetIsAnyProviderAvailableHandler")]
			get {
				try {
					// The signature ()Z means no arguments and a Java boolean result, returned as
					// a C# bool.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isAnyProviderAvailable.()Z", this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector named in the IsAnyProviderAvailable getter's Register attribute. It builds the
		/// wrapping delegate once and then reuses it.
		/// </summary>
		static Delegate GetIsAnyProviderAvailableHandler ()
		{
			if (cb_isAnyProviderAvailable == null)
				cb_isAnyProviderAvailable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAnyProviderAvailable);
			return cb_isAnyProviderAvailable;
		}

		/// <summary>
		/// Java reaches this through the delegate above. It recovers the peer from the borrowed
		/// this pointer, hence DoNotTransfer, and returns the virtual property's value.
		/// </summary>
		static bool n_IsAnyProviderAvailable (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Nlopez.Smartlocation.Location.Utils.LocationState __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.Utils.LocationState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsAnyProviderAvailable;
		}

		/// <java-name>
		/// isGpsAvailable
		/// </java-name>
		public virtual unsafe bool IsGpsAvailable {
			[global::Android.Runtime.Register ("isGpsAvailable", "()Z", "GetIsGpsAvailableHandler")]
			get {
				try {
					// Same boolean JNI call pattern, for isGpsAvailable.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isGpsAvailable.()Z", this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector for IsGpsAvailable, cached the same way.
		/// </summary>
		static Delegate GetIsGpsAvailableHandler ()
		{
			if (cb_isGpsAvailable == null)
				cb_isGpsAvailable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsGpsAvailable);
			return cb_isGpsAvailable;
		}

		/// <summary>
		/// Forwards a Java call to the virtual IsGpsAvailable, so a managed override answers it.
		/// </summary>
		static bool n_IsGpsAvailable (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Nlopez.Smartlocation.Location.Utils.LocationState __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.Utils.LocationState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsGpsAvailable;
		}

		/// <java-name>
		/// isMockSettingEnabled
		/// </java-name>
		public virtual unsafe bool IsMockSettingEnabled {
			[global::Android.Runtime.Register ("isMockSettingEnabled", "()Z", "GetIsMockSettingEnabledHandler")]
			get {
				try {
					// Same boolean call pattern, for isMockSettingEnabled.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isMockSettingEnabled.()Z", this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate GetIsMockSettingEnabledHandler ()
		{
			if (cb_isMockSettingEnabled == null)
				cb_isMockSettingEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsMockSettingEnabled);
			return cb_isMockSettingEnabled;
		}

		/// <summary>
		/// Forwards to the virtual IsMockSettingEnabled for a managed override.
		/// </summary>
		static bool n_IsMockSettingEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Nlopez.Smartlocation.Location.Utils.LocationState __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.Utils.LocationState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsMockSettingEnabled;
		}

		/// <java-name>
		/// isNetworkAvailable
		/// </java-name>
		public virtual unsafe bool IsNetworkAvailable {
			[global::Android.Runtime.Register ("isNetworkAvailable", "()Z", "GetIsNetworkAvailableHandler")]
			get {
				try {
					// Same boolean call pattern, for isNetworkAvailable.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isNetworkAvailable.()Z", this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate GetIsNetworkAvailableHandler ()
		{
			if (cb_isNetworkAvailable == null)
				cb_isNetworkAvailable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsNetworkAvailable);
			return cb_isNetworkAvailable;
		}

		/// <summary>
		/// Forwards to the virtual IsNetworkAvailable for a managed override.
		/// </summary>
		static bool n_IsNetworkAvailable (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Nlopez.Smartlocation.Location.Utils.LocationState __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.Utils.LocationState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsNetworkAvailable;
		}

		/// <java-name>
		/// isPassiveAvailable
		/// </java-name>
		public virtual unsafe bool IsPassiveAvailable {
			[global::Android.Runtime.Register ("isPassiveAvailable", "()Z", "GetIsPassiveAvailableHandler")]
			get {
				try {
					// Same boolean call pattern, for isPassiveAvailable.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isPassiveAvailable.()Z", this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate GetIsPassiveAvailableHandler ()
		{
			if (cb_isPassiveAvailable == null)
				cb_isPassiveAvailable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsPassiveAvailable);
			return cb_isPassiveAvailable;
		}

		/// <summary>
		/// Forwards to the virtual IsPassiveAvailable for a managed override.
		/// </summary>
		static bool n_IsPassiveAvailable (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Nlopez.Smartlocation.Location.Utils.LocationState __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.Utils.LocationState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsPassiveAvailable;
		}

		/// <summary>
		/// Connector for LocationServicesEnabled, which is bound as a method and not as a property,
		/// though its callback is cached the same way.
		/// </summary>
		static Delegate GetLocationServicesEnabledHandler ()
		{
			if (cb_locationServicesEnabled == null)
				cb_locationServicesEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_LocationServicesEnabled);
			return cb_locationServicesEnabled;
		}

		/// <summary>
		/// Unlike the property callbacks above, this calls the method form
		/// LocationServicesEnabled().
		/// </summary>
		static bool n_LocationServicesEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Nlopez.Smartlocation.Location.Utils.LocationState __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.Utils.LocationState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LocationServicesEnabled ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation.location.utils']/class[@name='LocationState']/method[@name='locationServicesEnabled' and count(parameter)=0]"
		[global::Android.Runtime.Register ("locationServicesEnabled", "()Z", "GetLocationServicesEnabledHandler")]
		public virtual unsafe bool LocationServicesEnabled ()
		{
			try {
				// Same ()Z boolean call as the properties. The result comes straight from Java on
				// each call.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("locationServicesEnabled.()Z", this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation.location.utils']/class[@name='LocationState']/method[@name='with' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("with", "(Landroid/content/Context;)Lio/nlopez/smartlocation/location/utils/LocationState;", "")]
		public static unsafe global::IO.Nlopez.Smartlocation.Location.Utils.LocationState With (global::Android.Content.Context p0)
		{
			try {
				// A single argument slot holds the Context.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is sent to Java as a null reference.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Static call, so there is no this object. The returned reference is wrapped as a
				// LocationState peer that owns the local reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("with.(Landroid/content/Context;)Lio/nlopez/smartlocation/location/utils/LocationState;", __args);
				return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.Utils.LocationState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Context peer reachable until the call returns, so its handle stays
				// valid while Java uses it.
				GC.KeepAlive (p0);
			}
		}

	}
}
