/*
 * Wraps a Java settings object that carries an accuracy level, a float distance and a long
 * interval, and exposes three preset instances read from static fields. Callers get instances
 * either from those presets or from the nested Builder. With the Builder you construct it, chain
 * SetAccuracy, SetDistance and SetInterval, then call Build, and each step is a JNI call on the
 * underlying Java builder. Each getter and setter is paired with a static n_ callback and a lazily
 * created delegate. When Java calls a member that a managed subclass overrides, the runtime uses
 * these to recover the managed peer and forward the call to the virtual C# member.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Nlopez.Smartlocation.Location.Config
{
	/// <summary>
	/// <para>Collection of <see cref="global::IO.Nlopez.Smartlocation.Location.Config.LocationParams"/> presets to use depending on different purposes</para>
	/// </summary>
	/// <java-name>
	/// io/nlopez/smartlocation/location/config/LocationParams
	/// </java-name>
	[global::Android.Runtime.Register ("io/nlopez/smartlocation/location/config/LocationParams", DoNotGenerateAcw=true)]
	public partial class LocationParams : global::Java.Lang.Object {

		/// <java-name>
		/// BEST_EFFORT
		/// </java-name>
		[global::Android.Runtime.Register ("BEST_EFFORT")]
		public static global::IO.Nlopez.Smartlocation.Location.Config.LocationParams BestEffort {
			// Reads the Java static field on every access instead of caching it. TransferLocalRef
			// hands the local reference's lifetime to the returned peer.
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.Config.LocationParams>(_members.StaticFields.GetObjectValue ("BEST_EFFORT.Lio/nlopez/smartlocation/location/config/LocationParams;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// LAZY
		/// </java-name>
		[global::Android.Runtime.Register ("LAZY")]
		public static global::IO.Nlopez.Smartlocation.Location.Config.LocationParams Lazy {
			// Same field-read pattern as BestEffort, for the LAZY preset.
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.Config.LocationParams>(_members.StaticFields.GetObjectValue ("LAZY.Lio/nlopez/smartlocation/location/config/LocationParams;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// NAVIGATION
		/// </java-name>
		[global::Android.Runtime.Register ("NAVIGATION")]
		public static global::IO.Nlopez.Smartlocation.Location.Config.LocationParams Navigation {
			// Same field-read pattern, for the NAVIGATION preset.
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.Config.LocationParams>(_members.StaticFields.GetObjectValue ("NAVIGATION.Lio/nlopez/smartlocation/location/config/LocationParams;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNI class handle for LocationParams, taken from _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base class this type's lookup table, so inherited member resolution targets
		/// LocationParams.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Interoperability", "CA1416:Validate platform compatibility", Justification = "Type is not compatible on Android.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this binding's JNI class to the base class. It is paired with ThresholdType
		/// below, and both come from the same _members.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Interoperability", "CA1416:Validate platform compatibility", Justification = "Type is not compatible on Android.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type recorded in _members, matching the JNI class that ThresholdClass
		/// returns.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Interoperability", "CA1416:Validate platform compatibility", Justification = "Type is not compatible on Android.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. It is protected, so callers get instances from the
		/// presets or from Builder.Build rather than constructing them directly.
		/// </summary>
		protected LocationParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		/// <summary>
		/// Lookup table for the Java class, shared by the static presets, the instance getters and
		/// the callbacks below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/nlopez/smartlocation/location/config/LocationParams", typeof (LocationParams));
		/// <summary>
		/// Delegate caches, one per overridable getter. Each is filled the first time its
		/// Get...Handler method runs and reused on later calls.
		/// </summary>
		static Delegate cb_getAccuracy;
		static Delegate cb_getDistance;
		static Delegate cb_getInterval;

		/// <summary>
		/// Named as the connector in the Register attribute on the Accuracy getter. The runtime
		/// calls it to get the native callback for a managed override. CreateDelegate wraps
		/// n_GetAccuracy so managed exceptions are handled at the JNI boundary.
		/// </summary>
		static Delegate GetGetAccuracyHandler ()
		{
			if (cb_getAccuracy == null)
				cb_getAccuracy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAccuracy);
			return cb_getAccuracy;
		}

		/// <java-name>
		/// getAccuracy
		/// </java-name>
		public virtual unsafe global::IO.Nlopez.Smartlocation.Location.Config.LocationAccuracy Accuracy {
			[global::Android.Runtime.Register ("getAccuracy", "()Lio/nlopez/smartlocation/location/config/LocationAccuracy;", "GetGetAccuracyHandler")]
			get {
				try {
					// The lookup key joins the method name and its JNI signature, here no
					// arguments and a LocationAccuracy result. The returned peer takes ownership
					// of the result reference.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getAccuracy.()Lio/nlopez/smartlocation/location/config/LocationAccuracy;", this, null);
					return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.Config.LocationAccuracy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Entry point from Java. native__this is borrowed, hence DoNotTransfer, and GetObject
		/// yields the managed peer for it. Reading the virtual Accuracy runs the managed override.
		/// ToLocalJniHandle returns a new local reference that Java then owns, and a null result
		/// reaches Java as a null reference.
		/// </summary>
		static IntPtr n_GetAccuracy (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Nlopez.Smartlocation.Location.Config.LocationParams __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.Config.LocationParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Accuracy);
		}

		/// <summary>
		/// Same caching as GetGetAccuracyHandler, for getDistance. The delegate type takes the env
		/// and this pointers and returns a float, matching n_GetDistance.
		/// </summary>
		static Delegate GetGetDistanceHandler ()
		{
			if (cb_getDistance == null)
				cb_getDistance = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetDistance);
			return cb_getDistance;
		}

		/// <summary>
		/// Returns the float directly. Primitives cross JNI by value, so unlike n_GetAccuracy no
		/// handle conversion is needed.
		/// </summary>
		static float n_GetDistance (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Nlopez.Smartlocation.Location.Config.LocationParams __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.Config.LocationParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Distance;
		}

		/// <java-name>
		/// getDistance
		/// </java-name>
		public virtual unsafe float Distance {
			[global::Android.Runtime.Register ("getDistance", "()F", "GetGetDistanceHandler")]
			get {
				try {
					// The signature ()F means no arguments and a Java float result, which
					// InvokeVirtualSingleMethod returns as a C# float.
					var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod ("getDistance.()F", this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Same caching for getInterval. The J in the delegate type is the JNI code for a long
		/// result.
		/// </summary>
		static Delegate GetGetIntervalHandler ()
		{
			if (cb_getInterval == null)
				cb_getInterval = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetInterval);
			return cb_getInterval;
		}

		/// <summary>
		/// Same as n_GetDistance, but for a 64-bit long that matches the J in the getInterval
		/// signature.
		/// </summary>
		static long n_GetInterval (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Nlopez.Smartlocation.Location.Config.LocationParams __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.Config.LocationParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Interval;
		}

		/// <java-name>
		/// getInterval
		/// </java-name>
		public virtual unsafe long Interval {
			[global::Android.Runtime.Register ("getInterval", "()J", "GetGetIntervalHandler")]
			get {
				try {
					// Java long and C# long are both 64-bit, so the full value range passes
					// through unchanged.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getInterval.()J", this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// <para>Builder for <see cref="global::IO.Nlopez.Smartlocation.Location.Config.LocationParams"/>. You can set all properties depending on your needs and build the instance you need.</para>
		/// </summary>
		/// <java-name>
		/// io/nlopez/smartlocation/location/config/LocationParams$Builder
		/// </java-name>
		[global::Android.Runtime.Register ("io/nlopez/smartlocation/location/config/LocationParams$Builder", DoNotGenerateAcw=true)]
		public partial class Builder : global::Java.Lang.Object {
			/// <summary>
			/// The builder's own JNI class handle, separate from the class_ref of the enclosing
			/// LocationParams.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Returns the builder's table, so inherited lookups target the nested Java builder
			/// class, not the outer LocationParams.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Interoperability", "CA1416:Validate platform compatibility", Justification = "Type is not compatible on Android.")]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType both come from the builder's _members, keeping the
			/// base class aligned with the builder's Java class.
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
			/// Wraps an existing Java builder, such as the one returned by each setter below.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// The $ in the path is how JNI names a nested Java class, here Builder inside
			/// LocationParams.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/nlopez/smartlocation/location/config/LocationParams$Builder", typeof (Builder));
			/// <summary>
			/// Delegate caches for the four overridable builder methods, each filled on first
			/// request by its handler method.
			/// </summary>
			static Delegate cb_build;
			static Delegate cb_setAccuracy_Lio_nlopez_smartlocation_location_config_LocationAccuracy_;
			static Delegate cb_setDistance_F;
			static Delegate cb_setInterval_J;
			/// <summary>
			/// <para>Creates a new instance</para>
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The base constructor leaves Handle at zero. It is nonzero here only if this peer
				// was already bound to a Java object before the body ran, and returning then
				// avoids creating a second Java object.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				try {
					// StartCreateInstance yields the Java object for the runtime type, SetHandle
					// binds this peer to it and takes over the local reference, and
					// FinishCreateInstance completes construction with the no-argument ()V
					// constructor. SetHandle has to sit between the two so the peer is bound
					// before construction finishes.
					var __rm = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
					SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			/// <summary>
			/// Connector for Build, named in its Register attribute. It creates the wrapping
			/// delegate once and then reuses it.
			/// </summary>
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Java-side entry for an overriding Build. It recovers the borrowed builder peer,
			/// calls the virtual Build and hands Java a new local reference to the result.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::IO.Nlopez.Smartlocation.Location.Config.LocationParams.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.Config.LocationParams.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}

			/// <summary>
			/// <para>Builds a new instance of LocationParams</para>
			/// </summary>
			/// <returns>
			/// <para>the built instance of LocationParams</para>
			/// </returns>
			[global::Android.Runtime.Register ("build", "()Lio/nlopez/smartlocation/location/config/LocationParams;", "GetBuildHandler")]
			public virtual unsafe global::IO.Nlopez.Smartlocation.Location.Config.LocationParams Build ()
			{
				try {
					// Invokes Java's build on this builder and wraps the LocationParams reference
					// it returns, taking ownership of it.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("build.()Lio/nlopez/smartlocation/location/config/LocationParams;", this, null);
					return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.Config.LocationParams> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// The long name carries the JNI parameter type, so it matches the connector string
			/// given in SetAccuracy's Register attribute exactly.
			/// </summary>
			static Delegate GetSetAccuracy_Lio_nlopez_smartlocation_location_config_LocationAccuracy_Handler ()
			{
				if (cb_setAccuracy_Lio_nlopez_smartlocation_location_config_LocationAccuracy_ == null)
					cb_setAccuracy_Lio_nlopez_smartlocation_location_config_LocationAccuracy_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetAccuracy_Lio_nlopez_smartlocation_location_config_LocationAccuracy_);
				return cb_setAccuracy_Lio_nlopez_smartlocation_location_config_LocationAccuracy_;
			}

			/// <summary>
			/// Both incoming pointers are borrowed from Java, so both lookups use DoNotTransfer.
			/// The argument is wrapped as a LocationAccuracy peer before the virtual SetAccuracy
			/// runs, and the returned builder goes back to Java as a new local reference.
			/// </summary>
			static IntPtr n_SetAccuracy_Lio_nlopez_smartlocation_location_config_LocationAccuracy_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Nlopez.Smartlocation.Location.Config.LocationParams.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.Config.LocationParams.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::IO.Nlopez.Smartlocation.Location.Config.LocationAccuracy p0 = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.Config.LocationAccuracy> (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetAccuracy (p0));
				return __ret;
			}

			/// <java-name>
			/// setAccuracy
			/// </java-name>
			[global::Android.Runtime.Register ("setAccuracy", "(Lio/nlopez/smartlocation/location/config/LocationAccuracy;)Lio/nlopez/smartlocation/location/config/LocationParams$Builder;", "GetSetAccuracy_Lio_nlopez_smartlocation_location_config_LocationAccuracy_Handler")]
			public virtual unsafe global::IO.Nlopez.Smartlocation.Location.Config.LocationParams.Builder SetAccuracy (global::IO.Nlopez.Smartlocation.Location.Config.LocationAccuracy p0)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null accuracy is sent as a null Java reference, and the Java method
					// decides what that means.
					__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setAccuracy.(Lio/nlopez/smartlocation/location/config/LocationAccuracy;)Lio/nlopez/smartlocation/location/config/LocationParams$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.Config.LocationParams.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps p0 reachable until the JNI call returns, so its peer cannot be
					// collected and its handle released while Java may still be reading it.
					GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Connector for SetDistance. The delegate takes a float argument and returns a
			/// reference.
			/// </summary>
			static Delegate GetSetDistance_FHandler ()
			{
				if (cb_setDistance_F == null)
					cb_setDistance_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_L) n_SetDistance_F);
				return cb_setDistance_F;
			}

			/// <summary>
			/// The float arrives by value and is passed straight to the virtual SetDistance, with
			/// no wrapping.
			/// </summary>
			static IntPtr n_SetDistance_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				global::IO.Nlopez.Smartlocation.Location.Config.LocationParams.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.Config.LocationParams.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetDistance (p0));
			}

			/// <java-name>
			/// setDistance
			/// </java-name>
			[global::Android.Runtime.Register ("setDistance", "(F)Lio/nlopez/smartlocation/location/config/LocationParams$Builder;", "GetSetDistance_FHandler")]
			public virtual unsafe global::IO.Nlopez.Smartlocation.Location.Config.LocationParams.Builder SetDistance (float p0)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The (F) in the lookup key must match this float argument for the right Java
					// method to be invoked.
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setDistance.(F)Lio/nlopez/smartlocation/location/config/LocationParams$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.Config.LocationParams.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Connector for SetInterval. The delegate takes a long argument and returns a
			/// reference.
			/// </summary>
			static Delegate GetSetInterval_JHandler ()
			{
				if (cb_setInterval_J == null)
					cb_setInterval_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_SetInterval_J);
				return cb_setInterval_J;
			}

			/// <summary>
			/// Same forwarding as n_SetDistance_F, with a 64-bit long argument.
			/// </summary>
			static IntPtr n_SetInterval_J (IntPtr jnienv, IntPtr native__this, long p0)
			{
				global::IO.Nlopez.Smartlocation.Location.Config.LocationParams.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.Config.LocationParams.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetInterval (p0));
			}

			/// <java-name>
			/// setInterval
			/// </java-name>
			[global::Android.Runtime.Register ("setInterval", "(J)Lio/nlopez/smartlocation/location/config/LocationParams$Builder;", "GetSetInterval_JHandler")]
			public virtual unsafe global::IO.Nlopez.Smartlocation.Location.Config.LocationParams.Builder SetInterval (long p0)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setInterval.(J)Lio/nlopez/smartlocation/location/config/LocationParams$Builder;", this, __args);
					// Returns the builder that Java hands back, so calls can chain, for example
					// new
					// Builder().SetAccuracy(LocationAccuracy.High).SetDistance(0f).SetInterval(1000).Build().
					return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Location.Config.LocationParams.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

		}
	}
}
