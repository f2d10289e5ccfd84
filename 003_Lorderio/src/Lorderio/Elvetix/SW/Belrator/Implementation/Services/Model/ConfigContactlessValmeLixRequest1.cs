/*
 * Exposes a Java object that holds three boolean contactless settings to managed code. Each
 * property forwards its get and set to the matching Java method over JNI, so the managed side
 * stores none of these values. The static _members resolves the Java class and the method IDs
 * once, and every instance shares them. Calls also run from Java to managed code: when a managed
 * subclass overrides a property, Java reaches it through the n_ callbacks, which the cached
 * handler delegates wrap and the Register attributes name. An instance works only once its Java
 * peer exists, made either by the public constructor or by wrapping a reference in the protected
 * one.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ConfigContactlessValmeLixRequest1']"
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/implementation/services/model/ConfigContactlessValmeLixRequest1", DoNotGenerateAcw=true)]
	public class ConfigContactlessValmeLixRequest1 : global::Java.Lang.Object {
		/// <summary>
		/// Binds this managed type to the JNI class name. Every member below looks up its Java
		/// method against this class and caches it under a "name.signature" key, so a mismatch here
		/// would break every member.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/implementation/services/model/ConfigContactlessValmeLixRequest1", typeof (ConfigContactlessValmeLixRequest1));

		/// <summary>
		/// Raw jclass handle, for code in this assembly that needs the Java class itself rather
		/// than an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which class this binding
		/// declares. When the runtime type is a managed subclass, calls through _members can then
		/// target this class's Java implementation instead of dispatching back into the subclass
		/// override.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, and no Java constructor runs. transfer states
		/// whether this wrapper takes over the given reference or only borrows it.
		/// </summary>
		protected ConfigContactlessValmeLixRequest1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ConfigContactlessValmeLixRequest1']/constructor[@name='ConfigContactlessValmeLixRequest1' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ConfigContactlessValmeLixRequest1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A derived constructor or the runtime may already have bound a Java peer during base
			// construction, and building a second Java object would replace that binding.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
			
				// Creates the Java object for the runtime type GetType(), which may be a managed
				// subclass. FinishCreateInstance then completes the ()V construction; the handle
				// is set in between, so the wrapper is already linked to its Java object when
				// construction finishes.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef hands the local reference to this wrapper, which keeps its own
				// reference and frees the local one.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the Java-to-managed getter callback, created on the first request and
		/// reused after that. The getter's Register attribute names its handler method.
		/// </summary>
		static Delegate cb_isMbContactlessAlwaysRequirePin;
#pragma warning disable 0169
		static Delegate GetIsMbContactlessAlwaysRequirePinHandler ()
		{
			if (cb_isMbContactlessAlwaysRequirePin == null)
				cb_isMbContactlessAlwaysRequirePin = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsMbContactlessAlwaysRequirePin);
			return cb_isMbContactlessAlwaysRequirePin;
		}

		/// <summary>
		/// Runs when Java calls isMbContactlessAlwaysRequirePin on an object whose managed peer
		/// overrides the property. The peer is found from the incoming handle with DoNotTransfer
		/// because the JNI caller owns that reference, and the virtual property is read so that the
		/// override runs.
		/// </summary>
		static bool n_IsMbContactlessAlwaysRequirePin (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ConfigContactlessValmeLixRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ConfigContactlessValmeLixRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MbContactlessAlwaysRequirePin;
		}
#pragma warning restore 0169

		static Delegate cb_setMbContactlessAlwaysRequirePin_Z;
#pragma warning disable 0169
		static Delegate GetSetMbContactlessAlwaysRequirePin_ZHandler ()
		{
			if (cb_setMbContactlessAlwaysRequirePin_Z == null)
				cb_setMbContactlessAlwaysRequirePin_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetMbContactlessAlwaysRequirePin_Z);
			return cb_setMbContactlessAlwaysRequirePin_Z;
		}

		/// <summary>
		/// Setter callback: the JNI boolean arrives as p0, already a bool, and is assigned through
		/// the virtual property so an override sees the call.
		/// </summary>
		static void n_SetMbContactlessAlwaysRequirePin_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ConfigContactlessValmeLixRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ConfigContactlessValmeLixRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MbContactlessAlwaysRequirePin = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// The same getter and setter callback pattern as above, for the locked-screen payments
		/// flag.
		/// </summary>
		static Delegate cb_isMbContactlessLockedScreenPayments;
#pragma warning disable 0169
		static Delegate GetIsMbContactlessLockedScreenPaymentsHandler ()
		{
			if (cb_isMbContactlessLockedScreenPayments == null)
				cb_isMbContactlessLockedScreenPayments = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsMbContactlessLockedScreenPayments);
			return cb_isMbContactlessLockedScreenPayments;
		}

		static bool n_IsMbContactlessLockedScreenPayments (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ConfigContactlessValmeLixRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ConfigContactlessValmeLixRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MbContactlessLockedScreenPayments;
		}
#pragma warning restore 0169

		static Delegate cb_setMbContactlessLockedScreenPayments_Z;
#pragma warning disable 0169
		static Delegate GetSetMbContactlessLockedScreenPayments_ZHandler ()
		{
			if (cb_setMbContactlessLockedScreenPayments_Z == null)
				cb_setMbContactlessLockedScreenPayments_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetMbContactlessLockedScreenPayments_Z);
			return cb_setMbContactlessLockedScreenPayments_Z;
		}

		static void n_SetMbContactlessLockedScreenPayments_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ConfigContactlessValmeLixRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ConfigContactlessValmeLixRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MbContactlessLockedScreenPayments = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// The same getter and setter callback pattern, for the payments-enabled flag.
		/// </summary>
		static Delegate cb_isMbContactlessPaymentsEnabled;
#pragma warning disable 0169
		static Delegate GetIsMbContactlessPaymentsEnabledHandler ()
		{
			if (cb_isMbContactlessPaymentsEnabled == null)
				cb_isMbContactlessPaymentsEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsMbContactlessPaymentsEnabled);
			return cb_isMbContactlessPaymentsEnabled;
		}

		static bool n_IsMbContactlessPaymentsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ConfigContactlessValmeLixRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ConfigContactlessValmeLixRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MbContactlessPaymentsEnabled;
		}
#pragma warning restore 0169

		static Delegate cb_setMbContactlessPaymentsEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetMbContactlessPaymentsEnabled_ZHandler ()
		{
			if (cb_setMbContactlessPaymentsEnabled_Z == null)
				cb_setMbContactlessPaymentsEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetMbContactlessPaymentsEnabled_Z);
			return cb_setMbContactlessPaymentsEnabled_Z;
		}

		static void n_SetMbContactlessPaymentsEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ConfigContactlessValmeLixRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ConfigContactlessValmeLixRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MbContactlessPaymentsEnabled = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ConfigContactlessValmeLixRequest1']/method[@name='isMbContactlessAlwaysRequirePin' and count(parameter)=0]"
		public virtual unsafe bool MbContactlessAlwaysRequirePin {
			// Pairs this getter with the Java method isMbContactlessAlwaysRequirePin, whose
			// signature ()Z takes no arguments and returns a boolean, and with the handler Java
			// uses to reach an override.
			[Register ("isMbContactlessAlwaysRequirePin", "()Z", "GetIsMbContactlessAlwaysRequirePinHandler")]
			get {
				// The id joins the method name and its signature, and _members uses it as the
				// cache key for the Java method ID.
				const string __id = "isMbContactlessAlwaysRequirePin.()Z";

				try {
					// Each read calls Java; this wrapper keeps no copy of the value.
					bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Signature (Z)V takes one boolean and returns nothing.
			[Register ("setMbContactlessAlwaysRequirePin", "(Z)V", "GetSetMbContactlessAlwaysRequirePin_ZHandler")]
			set {
				const string __id = "setMbContactlessAlwaysRequirePin.(Z)V";
				try {
					// One stack slot for the single boolean argument, so no heap allocation is
					// made on each call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ConfigContactlessValmeLixRequest1']/method[@name='isMbContactlessLockedScreenPayments' and count(parameter)=0]"
		public virtual unsafe bool MbContactlessLockedScreenPayments {
			// Same mapping as above, for isMbContactlessLockedScreenPayments and its setter.
			[Register ("isMbContactlessLockedScreenPayments", "()Z", "GetIsMbContactlessLockedScreenPaymentsHandler")]
			get {
				const string __id = "isMbContactlessLockedScreenPayments.()Z";

				try {
					bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setMbContactlessLockedScreenPayments", "(Z)V", "GetSetMbContactlessLockedScreenPayments_ZHandler")]
			set {
				const string __id = "setMbContactlessLockedScreenPayments.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ConfigContactlessValmeLixRequest1']/method[@name='isMbContactlessPaymentsEnabled' and count(parameter)=0]"
		public virtual unsafe bool MbContactlessPaymentsEnabled {
			// Same mapping as above, for isMbContactlessPaymentsEnabled and its setter.
			[Register ("isMbContactlessPaymentsEnabled", "()Z", "GetIsMbContactlessPaymentsEnabledHandler")]
			get {
				const string __id = "isMbContactlessPaymentsEnabled.()Z";

				try {
					bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setMbContactlessPaymentsEnabled", "(Z)V", "GetSetMbContactlessPaymentsEnabled_ZHandler")]
			set {
				const string __id = "setMbContactlessPaymentsEnabled.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

	}
}
