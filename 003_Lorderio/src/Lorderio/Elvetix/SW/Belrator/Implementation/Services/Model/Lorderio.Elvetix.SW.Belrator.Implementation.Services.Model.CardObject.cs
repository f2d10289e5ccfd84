/*
 * Wraps a Java data class that holds an Idc string, an IsDefaultForPayments flag and an image byte
 * array, and lets managed subclasses override its accessors. Calls from managed code to Java go
 * through virtual JNI invocations on the shared _members table. Calls from Java to managed code
 * enter through the static n_* callbacks, whose delegates the Get*Handler methods create lazily;
 * each Register attribute names its handler as the connector. Each callback finds the managed peer
 * for the incoming Java this and calls the managed member, so a managed override also runs when
 * Java makes the call. The public constructor creates the Java object, while the protected one
 * only wraps an existing reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model;

[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/implementation/services/model/CardObject", DoNotGenerateAcw=true)]
public class CardObject : global::Java.Lang.Object {
	/// <summary>
	/// This delegate for the getIdc callback is created on first request and then reused, so the
	/// runtime always receives the same delegate for this native method.
	/// </summary>
	static Delegate? cb_getIdc;
#pragma warning disable 0169
	/// <summary>
	/// The runtime finds this method by the name given as the third argument of the Idc getter's
	/// Register attribute when it registers a managed override.
	/// </summary>
	static Delegate GetGetIdcHandler ()
	{
		if (cb_getIdc == null)
			cb_getIdc = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIdc);
		return cb_getIdc;
	}

	static IntPtr n_GetIdc (IntPtr jnienv, IntPtr native__this)
	{
		// DoNotTransfer leaves the incoming reference with the JNI caller, because JNI frees
		// argument references itself when the native call returns.
		global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CardObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CardObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// NewString creates a new local reference that Java receives as the return value, and a
		// null Idc becomes a null Java reference.
		return JNIEnv.NewString (__this.Idc);
	}
#pragma warning restore 0169

	static Delegate? cb_setIdc_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetIdc_Ljava_lang_String_Handler ()
	{
		if (cb_setIdc_Ljava_lang_String_ == null)
			cb_setIdc_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetIdc_Ljava_lang_String_);
		return cb_setIdc_Ljava_lang_String_;
	}

	static void n_SetIdc_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CardObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CardObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The Java string is copied into a managed string without taking ownership of the argument
		// reference, and then the managed setter runs so any override applies.
		string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
		__this.Idc = p0;
	}
#pragma warning restore 0169

	public virtual unsafe string? Idc {
		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='CardObject']/method[@name='getIdc' and count(parameter)=0]"
		[Register ("getIdc", "()Ljava/lang/String;", "GetGetIdcHandler")]
		get {
			try {
				// InvokeVirtual dispatches on the Java object's runtime class, so an override of
				// getIdc in a Java subclass is honoured.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getIdc.()Ljava/lang/String;", this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='CardObject']/method[@name='setIdc' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setIdc", "(Ljava/lang/String;)V", "GetSetIdc_Ljava_lang_String_Handler")]
		set {
			// A null value reaches Java as a null reference, and the local reference is deleted in
			// finally whether or not setIdc throws.
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setIdc.(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	static Delegate? cb_getIsDefaultForPayments;
#pragma warning disable 0169
	static Delegate GetGetIsDefaultForPaymentsHandler ()
	{
		if (cb_getIsDefaultForPayments == null)
			cb_getIsDefaultForPayments = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetIsDefaultForPayments);
		return cb_getIsDefaultForPayments;
	}

	static bool n_GetIsDefaultForPayments (IntPtr jnienv, IntPtr native__this)
	{
		global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CardObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CardObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Booleans cross JNI as primitives, so this callback creates and frees no references,
		// unlike the string and array callbacks.
		return __this.IsDefaultForPayments;
	}
#pragma warning restore 0169

	static Delegate? cb_setIsDefaultForPayments_Z;
#pragma warning disable 0169
	static Delegate GetSetIsDefaultForPayments_ZHandler ()
	{
		if (cb_setIsDefaultForPayments_Z == null)
			cb_setIsDefaultForPayments_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetIsDefaultForPayments_Z);
		return cb_setIsDefaultForPayments_Z;
	}

	static void n_SetIsDefaultForPayments_Z (IntPtr jnienv, IntPtr native__this, bool p0)
	{
		global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CardObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CardObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.IsDefaultForPayments = p0;
	}
#pragma warning restore 0169

	public virtual unsafe bool IsDefaultForPayments {
		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='CardObject']/method[@name='getIsDefaultForPayments' and count(parameter)=0]"
		[Register ("getIsDefaultForPayments", "()Z", "GetGetIsDefaultForPaymentsHandler")]
		get {
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("getIsDefaultForPayments.()Z", this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='CardObject']/method[@name='setIsDefaultForPayments' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setIsDefaultForPayments", "(Z)V", "GetSetIsDefaultForPayments_ZHandler")]
		set {
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// The boolean is passed by value, so the finally block has nothing to release.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setIsDefaultForPayments.(Z)V", this, __args);
			} finally {
			}
		}
	}

	static Delegate? cb_getImageBytes;
#pragma warning disable 0169
	static Delegate GetGetImageBytesHandler ()
	{
		if (cb_getImageBytes == null)
			cb_getImageBytes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetImageBytes);
		return cb_getImageBytes;
	}

	static IntPtr n_GetImageBytes (IntPtr jnienv, IntPtr native__this)
	{
		global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CardObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CardObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The managed GetImageBytes result is copied into a new Java byte array returned as a
		// local reference, and a null result becomes a null Java reference.
		return JNIEnv.NewArray (__this.GetImageBytes ());
	}
#pragma warning restore 0169

#pragma warning disable 0169
	/// <summary>
	/// This property reads and writes the Java field imageBytes directly, bypassing getImageBytes,
	/// setImageBytes and any override of them, and the getter wraps the Java array itself instead
	/// of copying it into a managed array.
	/// </summary>
	[Register ("imageBytes")]
	protected global::System.Collections.Generic.IList<byte> ImageBytes {
		get {
			return global::Android.Runtime.JavaArray<byte>.FromJniHandle (_members.InstanceFields.GetObjectValue ("imageBytes.[B", this).Handle, JniHandleOwnership.TransferLocalRef)!;
		}
		set {
			// ToLocalJniHandle gives a Java array for value, and once the field holds its own
			// reference the local reference can be deleted.
			IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue ("imageBytes.[B", this, new JniObjectReference (native_value));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='CardObject']/method[@name='getImageBytes' and count(parameter)=0]"
	[Register ("getImageBytes", "()[B", "GetGetImageBytesHandler")]
	public virtual unsafe byte[]? GetImageBytes ()
	{
		try {
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getImageBytes.()[B", this, null);
			// GetArray copies the Java array into a new managed byte[], so later edits to that
			// array do not reach Java unless it is passed back through SetImageBytes.
			return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		} finally {
		}
	}

	static Delegate? cb_setImageBytes_arrayB;
#pragma warning disable 0169
	static Delegate GetSetImageBytes_arrayBHandler ()
	{
		if (cb_setImageBytes_arrayB == null)
			cb_setImageBytes_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetImageBytes_arrayB);
		return cb_setImageBytes_arrayB;
	}

	static void n_SetImageBytes_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CardObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CardObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The Java array is copied into a managed byte[] before the managed setter runs, and
		// afterwards the same array is copied back into the Java array, so element changes made by
		// managed code reach the Java caller; if an override sets p0[0] = 7, Java sees 7 at index
		// 0 after the call.
		byte[]? p0 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
		__this.SetImageBytes (p0);
		if (p0 != null)
			JNIEnv.CopyArray (p0, native_p0);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='CardObject']/method[@name='setImageBytes' and count(parameter)=1 and parameter[1][@type='byte[]']]"
	[Register ("setImageBytes", "([B)V", "GetSetImageBytes_arrayBHandler")]
	public virtual unsafe void SetImageBytes (byte[]? p0)
	{
		// p0 is copied into a new Java array for the call, and a null p0 is passed as a null
		// reference with nothing allocated.
		IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setImageBytes.([B)V", this, __args);
		} finally {
			// The Java array is copied back into p0, so element changes the Java method made are
			// visible to the caller afterwards, and then the local reference is freed; for a null
			// p0 both steps are skipped.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			// This keeps p0 reachable until the copy-back has finished.
			global::System.GC.KeepAlive (p0);
		}
	}

	/// <summary>
	/// Every field and method lookup in this class goes through this table, keyed by the registered
	/// Java class name.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/implementation/services/model/CardObject", typeof (CardObject));

	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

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
	/// The runtime uses this constructor to wrap a Java object that already exists, such as when
	/// Java passes one into a callback and no managed peer is registered for it yet.
	/// </summary>
	protected CardObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='CardObject']/constructor[@name='CardObject' and count(parameter)=0]"
	[Register (".ctor", "()V", "")]
	public unsafe CardObject () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Handle is already set when this constructor runs for an object whose Java side already
		// exists, so creating a second Java object is skipped.
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;

		try {
			// StartCreateInstance chooses the Java class from the runtime managed type, so a
			// managed subclass gets its own Java class; SetHandle binds the wrapper before
			// FinishCreateInstance completes construction, so any callbacks made during
			// construction can find the peer.
			var __rm = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		} finally {
		}
	}
}
