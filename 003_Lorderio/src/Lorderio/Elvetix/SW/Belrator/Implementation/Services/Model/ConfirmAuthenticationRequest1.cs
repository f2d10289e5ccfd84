/*
 * Exposes a Java request object to managed code as a peer wrapper. It has string properties
 * MandateKey, Pin and ServiceOperationPlayerCode, a nullable Java Boolean TouchIdFlag, and a
 * SetMandateKey method that returns a string. Managed-to-Java calls go through the static _members
 * table, which looks up each Java method by its "name.signature" key and invokes it virtually on
 * this instance. Java-to-managed calls come in through the static n_ callbacks. The runtime gets
 * each callback from the handler method named in a Register attribute, and the callback finds the
 * managed peer and forwards to the matching virtual member, so managed overrides answer calls made
 * from Java.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using Android.Runtime;
using Java.Interop;


namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ConfirmAuthenticationRequest1']"
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/implementation/services/model/ConfirmAuthenticationRequest1", DoNotGenerateAcw=true)]
	public partial class ConfirmAuthenticationRequest1 : global::Java.Lang.Object {

		/// <summary>
		/// Returns the JNI class handle held by _members, the same source used by ThresholdClass
		/// and ThresholdType, so they all describe one Java class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime the shared peer members table, so the base Java.Lang.Object resolves
		/// method IDs against this Java class.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Same handle as class_ref, reported to the base class as the Java class this binding
		/// stands for.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Managed type registered in _members, paired with ThresholdClass above.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this peer takes over the
		/// given reference or leaves it with the caller. The runtime relies on it when it builds a
		/// wrapper, for example through GetObject in the callbacks below.
		/// </summary>
		protected ConfirmAuthenticationRequest1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached callback delegate: null until the runtime first asks for it through
		/// GetGetMandateKeyHandler, then reused.
		/// </summary>
		static System.Delegate? cb_getMandateKey;
	#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the MandateKey getter; the runtime calls it to get
		/// the native function bound to getMandateKey when a managed subclass overrides the
		/// property. CreateDelegate wraps n_GetMandateKey so managed exceptions go through the
		/// runtime's handling instead of crossing JNI directly.
		/// </summary>
		static Delegate GetGetMandateKeyHandler ()
		{
			if (cb_getMandateKey == null)
				cb_getMandateKey = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetMandateKey));
			return cb_getMandateKey;
		}

		/// <summary>
		/// Java-side entry for getMandateKey: finds the managed peer for native__this without
		/// taking ownership of that reference, reads the virtual MandateKey, and returns a new
		/// local Java string reference for Java to own.
		/// </summary>
		static IntPtr n_GetMandateKey (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ConfirmAuthenticationRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.MandateKey);
		}
	#pragma warning restore 0169

		/// <summary>
		/// Same lazy caching as cb_getMandateKey, for getPin.
		/// </summary>
		static System.Delegate? cb_getPin;
	#pragma warning disable 0169
		static Delegate GetGetPinHandler ()
		{
			if (cb_getPin == null)
				cb_getPin = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetPin));
			return cb_getPin;
		}

		/// <summary>
		/// Reads Pin through the virtual property, so an override supplies the value sent back to
		/// Java as a new local string reference.
		/// </summary>
		static IntPtr n_GetPin (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ConfirmAuthenticationRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Pin);
		}
	#pragma warning restore 0169

		static System.Delegate? cb_setPin_Ljava_lang_String_;
	#pragma warning disable 0169
		/// <summary>
		/// Handler named on the Pin setter; its delegate shape takes one extra reference argument
		/// and returns void, matching (Ljava/lang/String;)V.
		/// </summary>
		static Delegate GetSetPin_Ljava_lang_String_Handler ()
		{
			if (cb_setPin_Ljava_lang_String_ == null)
				cb_setPin_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetPin_Ljava_lang_String_));
			return cb_setPin_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the incoming Java string into a managed string without releasing native_p0, which
		/// still belongs to the Java caller, then assigns Pin; a null Java string arrives as null.
		/// </summary>
		static void n_SetPin_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ConfirmAuthenticationRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Pin = p0;
		}
	#pragma warning restore 0169

		static System.Delegate? cb_getServiceOperationPlayerCode;
	#pragma warning disable 0169
		static Delegate GetGetServiceOperationPlayerCodeHandler ()
		{
			if (cb_getServiceOperationPlayerCode == null)
				cb_getServiceOperationPlayerCode = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetServiceOperationPlayerCode));
			return cb_getServiceOperationPlayerCode;
		}

		/// <summary>
		/// Returns ServiceOperationPlayerCode to Java the same way n_GetPin returns Pin.
		/// </summary>
		static IntPtr n_GetServiceOperationPlayerCode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ConfirmAuthenticationRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ServiceOperationPlayerCode);
		}
	#pragma warning restore 0169

		static System.Delegate? cb_setServiceOperationPlayerCode_Ljava_lang_String_;
	#pragma warning disable 0169
		static Delegate GetSetServiceOperationPlayerCode_Ljava_lang_String_Handler ()
		{
			if (cb_setServiceOperationPlayerCode_Ljava_lang_String_ == null)
				cb_setServiceOperationPlayerCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetServiceOperationPlayerCode_Ljava_lang_String_));
			return cb_setServiceOperationPlayerCode_Ljava_lang_String_;
		}

		/// <summary>
		/// Mirror of n_SetPin_Ljava_lang_String_ for ServiceOperationPlayerCode.
		/// </summary>
		static void n_SetServiceOperationPlayerCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ConfirmAuthenticationRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ServiceOperationPlayerCode = p0;
		}
	#pragma warning restore 0169

		static System.Delegate? cb_getTouchIdFlag;
	#pragma warning disable 0169
		static Delegate GetGetTouchIdFlagHandler ()
		{
			if (cb_getTouchIdFlag == null)
				cb_getTouchIdFlag = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetTouchIdFlag));
			return cb_getTouchIdFlag;
		}

		/// <summary>
		/// TouchIdFlag is a Java Boolean wrapper, not a string, so ToLocalJniHandle hands Java a
		/// new local reference to that object; a null property gives a null reference.
		/// </summary>
		static IntPtr n_GetTouchIdFlag (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ConfirmAuthenticationRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TouchIdFlag);
		}
	#pragma warning restore 0169

		static System.Delegate? cb_setTouchIdFlag_Ljava_lang_Boolean_;
	#pragma warning disable 0169
		static Delegate GetSetTouchIdFlag_Ljava_lang_Boolean_Handler ()
		{
			if (cb_setTouchIdFlag_Ljava_lang_Boolean_ == null)
				cb_setTouchIdFlag_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetTouchIdFlag_Ljava_lang_Boolean_));
			return cb_setTouchIdFlag_Ljava_lang_Boolean_;
		}

		/// <summary>
		/// Wraps the incoming reference as a Java.Lang.Boolean peer without taking ownership, so
		/// the Java caller's reference stays valid, then assigns TouchIdFlag.
		/// </summary>
		static void n_SetTouchIdFlag_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ConfirmAuthenticationRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.TouchIdFlag = p0;
		}
	#pragma warning restore 0169

		static System.Delegate? cb_setMandateKey_Ljava_lang_String_;
	#pragma warning disable 0169
		/// <summary>
		/// Unlike the Pin setter handler, this uses _JniMarshal_PPL_L because setMandateKey returns
		/// a String, so the callback has to return a reference.
		/// </summary>
		static Delegate GetSetMandateKey_Ljava_lang_String_Handler ()
		{
			if (cb_setMandateKey_Ljava_lang_String_ == null)
				cb_setMandateKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetMandateKey_Ljava_lang_String_));
			return cb_setMandateKey_Ljava_lang_String_;
		}

		/// <summary>
		/// Passes the converted argument to the virtual SetMandateKey and returns its string result
		/// to Java as a new local reference.
		/// </summary>
		static IntPtr n_SetMandateKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ConfirmAuthenticationRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			var __ret = JNIEnv.NewString (__this.SetMandateKey (p0));
			return __ret;
		}
	#pragma warning restore 0169

		/// <summary>
		/// Single peer members table for the class, keyed by the Java class name. Every property,
		/// callback and constructor here resolves its Java class and method IDs through it, and
		/// being static readonly it is built once per type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/implementation/services/model/ConfirmAuthenticationRequest1", typeof (ConfirmAuthenticationRequest1));

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ConfirmAuthenticationRequest1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call starts with no handle; a nonzero Handle here means the peer was
			// already bound to a Java object during base construction, so creating a second Java
			// instance is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// StartCreateInstance allocates the Java object through its no-argument
				// constructor. SetHandle stores the returned reference as this peer's handle and
				// releases the local one. FinishCreateInstance completes construction only after
				// the handle is bound.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ConfirmAuthenticationRequest1']/method[@name='getMandateKey' and count(parameter)=0]"
		public virtual unsafe string? MandateKey {
			// Read-only here: the Java setter returns a value, so it is bound as the SetMandateKey
			// method below instead of a property setter.
			[Register ("getMandateKey", "()Ljava/lang/String;", "GetGetMandateKeyHandler")]
			get {
				try {
					// Looks up getMandateKey by its name-plus-signature key and calls it
					// virtually. GetString with TransferLocalRef copies the characters and
					// releases the returned local reference; a null Java string gives null.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getMandateKey.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ConfirmAuthenticationRequest1']/method[@name='getPin' and count(parameter)=0]"
		public virtual unsafe string? Pin {
			[Register ("getPin", "()Ljava/lang/String;", "GetGetPinHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPin.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setPin", "(Ljava/lang/String;)V", "GetSetPin_Ljava_lang_String_Handler")]
			set {
				// NewString creates a local Java string reference that lives only for this call,
				// so the finally block deletes it even when setPin throws.
				IntPtr native_p0 = JNIEnv.NewString (value);
				try {
					// The single argument goes into a stack buffer of one JniArgumentValue, which
					// exists only until the setter returns.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setPin.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ConfirmAuthenticationRequest1']/method[@name='getServiceOperationPlayerCode' and count(parameter)=0]"
		public virtual unsafe string? ServiceOperationPlayerCode {
			[Register ("getServiceOperationPlayerCode", "()Ljava/lang/String;", "GetGetServiceOperationPlayerCodeHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getServiceOperationPlayerCode.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setServiceOperationPlayerCode", "(Ljava/lang/String;)V", "GetSetServiceOperationPlayerCode_Ljava_lang_String_Handler")]
			set {
				// Same marshaling as the Pin setter: a temporary local string, one stacked
				// argument, and the reference deleted in finally.
				IntPtr native_p0 = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setServiceOperationPlayerCode.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ConfirmAuthenticationRequest1']/method[@name='getTouchIdFlag' and count(parameter)=0]"
		public virtual unsafe global::Java.Lang.Boolean? TouchIdFlag {
			[Register ("getTouchIdFlag", "()Ljava/lang/Boolean;", "GetGetTouchIdFlagHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getTouchIdFlag.()Ljava/lang/Boolean;", this, null);
					// Wraps the returned reference as a Java.Lang.Boolean peer and takes over the
					// local reference; a null result gives null.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setTouchIdFlag", "(Ljava/lang/Boolean;)V", "GetSetTouchIdFlag_Ljava_lang_Boolean_Handler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent as a zero handle, which Java receives as null;
					// otherwise the wrapper's own handle is passed, reached through the
					// Java.Lang.Object cast.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setTouchIdFlag.(Ljava/lang/Boolean;)V", this, __args);
				} finally {
					// Keeps value reachable until setTouchIdFlag has returned, so its handle
					// cannot be released mid-call; nothing is deleted because the handle belongs
					// to the wrapper, not to this method.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ConfirmAuthenticationRequest1']/method[@name='setMandateKey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setMandateKey", "(Ljava/lang/String;)Ljava/lang/String;", "GetSetMandateKey_Ljava_lang_String_Handler")]
		public virtual unsafe string? SetMandateKey (string? p0)
		{
			// p0 becomes a temporary local Java string that is deleted in finally. The result is
			// whatever string setMandateKey returns, copied out with its local reference released.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setMandateKey.(Ljava/lang/String;)Ljava/lang/String;", this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
