/*
 * Binds a Java request object that carries two strings, OperationCode and Pin, as a managed peer.
 * Both properties follow one pattern. The getter calls the virtual Java getter and turns the
 * returned local reference into a managed string. The setter builds a Java string, calls the Java
 * setter and deletes the temporary reference. All calls resolve through the static _members table.
 * The cached n_ callbacks give Java a way into managed overrides of either property: they create a
 * new Java string on the way out and read the argument without owning it on the way in.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SearchPendingOperationRequest1']"
	[global::Android.Runtime.RegisterAttribute ("lorderio/elvetix/sw/belrator/implementation/services/model/SearchPendingOperationRequest1", DoNotGenerateAcw=true)]
	public class SearchPendingOperationRequest1 : global::Java.Lang.Object {


	internal static IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Per-class lookup table shared by all instances. Method names and signatures used below are
	/// resolved against this Java class name.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/implementation/services/model/SearchPendingOperationRequest1", typeof (SearchPendingOperationRequest1));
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
	/// Wraps an existing Java object. The transfer argument decides whether the peer owns
	/// javaReference.
	/// </summary>
	protected SearchPendingOperationRequest1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SearchPendingOperationRequest1']/constructor[@name='SearchPendingOperationRequest1' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SearchPendingOperationRequest1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already bound to this peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The handle is set between StartCreateInstance and FinishCreateInstance so that
				// the Java constructor runs against this peer. Passing GetType() lets a managed
				// subclass be created as its own Java type.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}


	static Delegate? cb_getOperationCode;
#pragma warning disable 0169
	static Delegate GetGetOperationCodeHandler ()
	{
		// The delegate is built on the first request only and reused after that. The getter's
		// Register attribute names this method.
		if (cb_getOperationCode == null)
			cb_getOperationCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOperationCode);
		return cb_getOperationCode;
	}

	static IntPtr n_GetOperationCode (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SearchPendingOperationRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// NewString returns a new local reference that the Java caller receives as the method
		// result.
		return JNIEnv.NewString (__this.OperationCode);
	}
#pragma warning restore 0169

	static Delegate? cb_setOperationCode_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetOperationCode_Ljava_lang_String_Handler ()
	{
		if (cb_setOperationCode_Ljava_lang_String_ == null)
			cb_setOperationCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOperationCode_Ljava_lang_String_);
		return cb_setOperationCode_Ljava_lang_String_;
	}

	static void n_SetOperationCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SearchPendingOperationRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The caller's reference is only read, not owned. The value is assigned through the
		// virtual property, so a subclass override runs.
		string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.OperationCode = p0;
	}
#pragma warning restore 0169

	public virtual unsafe string? OperationCode {
		[Register ("getOperationCode", "()Ljava/lang/String;", "GetGetOperationCodeHandler")]
		get {
			try {
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getOperationCode.()Ljava/lang/String;", this, null);
			// TransferLocalRef releases the returned local reference once the managed string has
			// been made.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		[Register ("setOperationCode", "(Ljava/lang/String;)V", "GetSetOperationCode_Ljava_lang_String_Handler")]
		set {
			// This local reference belongs to this setter alone and is deleted in the finally
			// block, even if the Java call throws.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOperationCode.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	static Delegate? cb_getPin;
#pragma warning disable 0169
	static Delegate GetGetPinHandler ()
	{
		if (cb_getPin == null)
			cb_getPin = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPin);
		return cb_getPin;
	}

	static IntPtr n_GetPin (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SearchPendingOperationRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// As with OperationCode, the Java caller receives a fresh local reference to a copy of the
		// managed string.
		return JNIEnv.NewString (__this.Pin);
	}
#pragma warning restore 0169

	static Delegate? cb_setPin_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetPin_Ljava_lang_String_Handler ()
	{
		if (cb_setPin_Ljava_lang_String_ == null)
			cb_setPin_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPin_Ljava_lang_String_);
		return cb_setPin_Ljava_lang_String_;
	}

	static void n_SetPin_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SearchPendingOperationRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Reads the Java string argument without owning it, then stores it through the virtual Pin
		// property.
		string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.Pin = p0;
	}
#pragma warning restore 0169

	public virtual unsafe string? Pin {
		[Register ("getPin", "()Ljava/lang/String;", "GetGetPinHandler")]
		get {
			try {
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPin.()Ljava/lang/String;", this, null);
			// The returned local reference is released after conversion to a managed string.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		[Register ("setPin", "(Ljava/lang/String;)V", "GetSetPin_Ljava_lang_String_Handler")]
		set {
			// The temporary Java string lives only for the duration of the setPin call and is
			// deleted afterwards.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setPin.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	}
}
