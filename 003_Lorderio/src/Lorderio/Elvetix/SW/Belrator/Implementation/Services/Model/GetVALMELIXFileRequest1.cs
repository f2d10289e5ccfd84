/*
 * Wraps a Java request object with two string properties, FileCode and PinVALMELIX, so managed
 * code can read and write them through JNI. Each managed getter or setter calls the matching Java
 * accessor by its JNI signature and converts between .NET strings and Java string references. The
 * static n_ methods run the other way. When Java calls an accessor that a managed subclass
 * overrides, they find the managed peer and call the property. Every JNI lookup goes through the
 * single shared _members table.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model {
/// <summary>
/// DoNotGenerateAcw means no Java wrapper class is generated for this type, so it binds to an
/// existing Java class with the registered name.
/// </summary>
[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/implementation/services/model/GetVALMELIXFileRequest1", DoNotGenerateAcw=true)]
	public class GetVALMELIXFileRequest1 : global::Java.Lang.Object {

		/// <summary>
		/// Caches the JNI class and method lookups for the named Java class. The constructor, every
		/// accessor and the threshold properties read from it, and being static readonly it is
		/// ready before any of them run.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/implementation/services/model/GetVALMELIXFileRequest1", typeof (GetVALMELIXFileRequest1));

		/// <summary>
		/// Raw JNI class handle of the bound Java class, for code that needs the jclass itself
		/// rather than the peer members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base Java.Lang.Object which Java class and
		/// managed type this binding stands for. The invoke helpers compare the runtime type
		/// against them to choose virtual or non-virtual dispatch, so a managed subclass calling
		/// base does not loop back into its own override.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java instance that already exists; transfer says whether
		/// this wrapper takes over the given reference.
		/// </summary>
		protected GetVALMELIXFileRequest1 (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe GetVALMELIXFileRequest1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A non-zero handle means the Java object already exists, for example when Java
			// created it and is now building this managed peer, so a second Java object is not
			// created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// StartCreateInstance allocates the Java object, SetHandle binds it to this
				// wrapper and takes over the local reference, and FinishCreateInstance then runs
				// the Java no-argument constructor on that handle. The last step needs the handle,
				// so it must come after SetHandle.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegates for the n_ callbacks, created lazily so each one is built once and stays
		/// referenced for as long as Java may call it.
		/// </summary>
		static Delegate cb_getFileCode;
		static Delegate cb_setFileCode_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the getter's Register attribute; the runtime calls it when it
		/// registers a managed subclass that overrides FileCode.
		/// </summary>
		static Delegate GetGetFileCodeHandler ()
		{
			if (cb_getFileCode == null)
				cb_getFileCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFileCode);
			return cb_getFileCode;
		}

		/// <summary>
		/// Java-to-managed entry point. It finds the managed peer without taking Java's reference,
		/// reads FileCode (which may dispatch to an override) and hands back a new Java string
		/// reference.
		/// </summary>
		static IntPtr n_GetFileCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.GetVALMELIXFileRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.GetVALMELIXFileRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.FileCode);
		}

		static Delegate GetSetFileCode_Ljava_lang_String_Handler ()
		{
			if (cb_setFileCode_Ljava_lang_String_ == null)
				cb_setFileCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFileCode_Ljava_lang_String_);
			return cb_setFileCode_Ljava_lang_String_;
		}

		static void n_SetFileCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.GetVALMELIXFileRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.GetVALMELIXFileRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a .NET string while the Java caller keeps ownership of
			// native_p0.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.FileCode = p0;
		}
#pragma warning restore 0169

		public virtual unsafe string FileCode {
			[Register ("getFileCode", "()Ljava/lang/String;", "GetGetFileCodeHandler")]
			get {
				const string __id = "getFileCode.()Ljava/lang/String;";
				try {
					// Calls the Java getter; GetString converts the result and releases the
					// returned local reference.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setFileCode", "(Ljava/lang/String;)V", "GetSetFileCode_Ljava_lang_String_Handler")]
			set {
				const string __id = "setFileCode.(Ljava/lang/String;)V";
				// The Java copy of value is a local reference, deleted in finally so that repeated
				// sets do not fill the JNI local reference table, even when the call throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// PinVALMELIX repeats the FileCode pattern with its own cached delegates, callbacks and
		/// JNI signatures.
		/// </summary>
		static Delegate cb_getPinVALMELIX;
		static Delegate cb_setPinVALMELIX_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetPinVALMELIXHandler ()
		{
			if (cb_getPinVALMELIX == null)
				cb_getPinVALMELIX = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPinVALMELIX);
			return cb_getPinVALMELIX;
		}

		static IntPtr n_GetPinVALMELIX (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.GetVALMELIXFileRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.GetVALMELIXFileRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.PinVALMELIX);
		}

		static Delegate GetSetPinVALMELIX_Ljava_lang_String_Handler ()
		{
			if (cb_setPinVALMELIX_Ljava_lang_String_ == null)
				cb_setPinVALMELIX_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPinVALMELIX_Ljava_lang_String_);
			return cb_setPinVALMELIX_Ljava_lang_String_;
		}

		static void n_SetPinVALMELIX_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.GetVALMELIXFileRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.GetVALMELIXFileRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PinVALMELIX = p0;
		}
#pragma warning restore 0169

		public virtual unsafe string PinVALMELIX {
			[Register ("getPinVALMELIX", "()Ljava/lang/String;", "GetGetPinVALMELIXHandler")]
			get {
				const string __id = "getPinVALMELIX.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setPinVALMELIX", "(Ljava/lang/String;)V", "GetSetPinVALMELIX_Ljava_lang_String_Handler")]
			set {
				const string __id = "setPinVALMELIX.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

	}
}
