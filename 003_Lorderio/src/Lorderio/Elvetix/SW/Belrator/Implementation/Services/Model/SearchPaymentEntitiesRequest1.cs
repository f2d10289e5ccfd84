/*
 * Wraps a Java class as a managed peer so C# code can create it and read or write its string
 * values through JNI. Pin reaches the Java field pin directly, while PinVALMELIX goes through the
 * Java getter and setter, so Java-side overrides of those methods run. Every access looks up
 * members in the shared static _members table, keyed by the JNI class name. The n_ callbacks and
 * their lazily built delegates let Java call into a managed subclass that overrides PinVALMELIX.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SearchPaymentEntitiesRequest1']"
	[global::Android.Runtime.RegisterAttribute ("lorderio/elvetix/sw/belrator/implementation/services/model/SearchPaymentEntitiesRequest1", DoNotGenerateAcw=true)]
	public class SearchPaymentEntitiesRequest1 : global::Java.Lang.Object {


		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SearchPaymentEntitiesRequest1']/field[@name='pin']"
		[Register ("pin")]
		public string Pin {
			get {
			// Reads the field by name and JNI type signature. The returned local reference goes to
			// GetString with TransferLocalRef, so it is released once it has been turned into a
			// managed string.
			var __v = _members.InstanceFields.GetObjectValue ("pin.Ljava/lang/String;", this);
			return JNIEnv.GetString (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
		set {
			// NewString makes a new local reference that holds a Java copy of the value. The
			// finally block deletes it after SetValue, even if the call throws, so repeated sets
			// do not pile up local references.
			var native_value = JNIEnv.NewString (value);
			try {
				_members.InstanceFields.SetValue ("pin.Ljava/lang/String;", this, new JniObjectReference (native_value));
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
			}
		}


	internal static IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// One lookup table per class, shared by every instance and by class_ref. All field and method
	/// lookups below are resolved against the Java class name given here.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/implementation/services/model/SearchPaymentEntitiesRequest1", typeof (SearchPaymentEntitiesRequest1));
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Used when the runtime wraps a Java object that already exists. The transfer argument says
	/// whether this peer takes over the given reference.
	/// </summary>
	protected SearchPaymentEntitiesRequest1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SearchPaymentEntitiesRequest1']/constructor[@name='SearchPaymentEntitiesRequest1' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SearchPaymentEntitiesRequest1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already bound to this peer, the constructor returns and no
			// second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// StartCreateInstance is passed GetType(), so a managed subclass is built as its
				// own Java type. The handle is attached between the two calls so that
				// FinishCreateInstance acts on this peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}


	static Delegate? cb_getPinVALMELIX;
#pragma warning disable 0169
	static Delegate GetGetPinVALMELIXHandler ()
	{
		// The delegate is built on first request and cached in a static field. Registration finds
		// this method through the name given in the getter's Register attribute.
		if (cb_getPinVALMELIX == null)
			cb_getPinVALMELIX = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPinVALMELIX);
		return cb_getPinVALMELIX;
	}

	static IntPtr n_GetPinVALMELIX (IntPtr jnienv, IntPtr native__this)
	{
		// DoNotTransfer is used because the reference belongs to the Java caller. The returned
		// NewString result is a new local reference handed back to Java.
		var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SearchPaymentEntitiesRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.PinVALMELIX);
	}
#pragma warning restore 0169

	static Delegate? cb_setPinVALMELIX_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetPinVALMELIX_Ljava_lang_String_Handler ()
	{
		if (cb_setPinVALMELIX_Ljava_lang_String_ == null)
			cb_setPinVALMELIX_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPinVALMELIX_Ljava_lang_String_);
		return cb_setPinVALMELIX_Ljava_lang_String_;
	}

	static void n_SetPinVALMELIX_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SearchPaymentEntitiesRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.PinVALMELIX = p0;
	}
#pragma warning restore 0169

	public virtual unsafe string? PinVALMELIX {
		[Register ("getPinVALMELIX", "()Ljava/lang/String;", "GetGetPinVALMELIXHandler")]
		get {
			try {
			// A virtual call, so an override of getPinVALMELIX on the Java side runs.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPinVALMELIX.()Ljava/lang/String;", this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		[Register ("setPinVALMELIX", "(Ljava/lang/String;)V", "GetSetPinVALMELIX_Ljava_lang_String_Handler")]
		set {
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				// One argument slot is allocated on the stack, so a call needs no heap allocation.
				// The Java string stays valid until the finally block deletes it after the call
				// returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setPinVALMELIX.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	}
}
