/*
 * Wraps a Java class for .NET for Android whose state is four string properties, Hk, Idc, Pin and
 * QrcodeInfo, each backed by a Java getter and setter. Managed reads and writes call those Java
 * methods virtually through the shared static _members descriptor on the Java peer in Handle,
 * converting strings to and from Java strings. For each property, a lazily cached delegate and an
 * n_ callback let Java calls reach managed overrides. The constructor must attach the Java
 * instance before any property is used.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model
{


	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='RegisterQRCodeUnlockATMRequest1']"
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/implementation/services/model/RegisterQRCodeUnlockATMRequest1", DoNotGenerateAcw=true)]
	public class RegisterQRCodeUnlockATMRequest1 : global::Java.Lang.Object {


		/// <summary>
		/// Delegate caches, two per property (getter and setter), each filled on first request by
		/// the matching Get...Handler method and then reused.
		/// </summary>
		static Delegate cb_getHk;
		static Delegate cb_setHk_Ljava_lang_String_;
		static Delegate cb_getIdc;
		static Delegate cb_setIdc_Ljava_lang_String_;
		static Delegate cb_getPin;
		static Delegate cb_setPin_Ljava_lang_String_;
		static Delegate cb_getQrcodeInfo;
		static Delegate cb_setQrcodeInfo_Ljava_lang_String_;

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		/// <summary>
		/// Wraps an existing Java object; transfer says whether the wrapper takes over
		/// javaReference or only borrows it.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Providing 'jniType' to base constructor prevents the trimmer from removing this constructor.")]
		protected RegisterQRCodeUnlockATMRequest1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:UnrecognizedReflectionPattern", Justification = "Trimmer can't guarantee existence of class constructor, but it must exist in this case.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Provided 'jniType' to base constructor is non-trivial.")]
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe RegisterQRCodeUnlockATMRequest1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is normally zero because the base constructor got IntPtr.Zero. If a peer is
			// already attached, creating a second Java object is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() lets a managed subclass get a Java object of its own registered type.
				// The handle must be set before FinishCreateInstance runs the Java no-argument
				// constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}


		/// <summary>
		/// Returns the delegate named in the Register attribute on the Hk getter, building it from
		/// n_GetHk on the first call. The Idc, Pin and QrcodeInfo handlers follow the same pattern.
		/// </summary>
		static Delegate GetGetHkHandler ()
		{
			if (cb_getHk == null)
				cb_getHk = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHk);
			return cb_getHk;
		}

		/// <summary>
		/// Called when a Java call to getHk reaches a managed override. JNIEnv.NewString turns the
		/// managed value into a new Java string local reference for the caller.
		/// </summary>
		static IntPtr n_GetHk (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterQRCodeUnlockATMRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Hk);
		}

		static Delegate GetSetHk_Ljava_lang_String_Handler ()
		{
			if (cb_setHk_Ljava_lang_String_ == null)
				cb_setHk_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetHk_Ljava_lang_String_);
			return cb_setHk_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the borrowed Java string with DoNotTransfer, since JNI still owns native_p0,
		/// then calls the virtual Hk setter.
		/// </summary>
		static void n_SetHk_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterQRCodeUnlockATMRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Hk = p0;
		}

		/// <summary>
		/// Hk, Idc, Pin and QrcodeInfo share this shape. The getter invokes the Java getter
		/// virtually and converts the result. The setter builds a Java string, passes it, then
		/// deletes it.
		/// </summary>
		public unsafe virtual string? Hk {
			[global::Android.Runtime.Register ("getHk", "()Ljava/lang/String;", "GetGetHkHandler")]
			get  {
				const string __id = "getHk.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetString copies the Java string into a managed string and, with
					// TransferLocalRef, takes over the returned local reference.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setHk", "(Ljava/lang/String;)V", "GetSetHk_Ljava_lang_String_Handler")]
			set  {
				const string __id = "setHk.(Ljava/lang/String;)V";
				// The local reference from NewString is needed only for this call. finally deletes
				// it even when the Java setter throws.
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


		static Delegate GetGetIdcHandler ()
		{
			if (cb_getIdc == null)
				cb_getIdc = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIdc);
			return cb_getIdc;
		}

		static IntPtr n_GetIdc (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterQRCodeUnlockATMRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Idc);
		}

		static Delegate GetSetIdc_Ljava_lang_String_Handler ()
		{
			if (cb_setIdc_Ljava_lang_String_ == null)
				cb_setIdc_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetIdc_Ljava_lang_String_);
			return cb_setIdc_Ljava_lang_String_;
		}

		/// <summary>
		/// Forwards a Java setIdc call to the virtual Idc setter using a managed copy of the
		/// borrowed string.
		/// </summary>
		static void n_SetIdc_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterQRCodeUnlockATMRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Idc = p0;
		}

		public unsafe virtual string? Idc {
			[global::Android.Runtime.Register ("getIdc", "()Ljava/lang/String;", "GetGetIdcHandler")]
			get  {
				const string __id = "getIdc.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setIdc", "(Ljava/lang/String;)V", "GetSetIdc_Ljava_lang_String_Handler")]
			set  {
				const string __id = "setIdc.(Ljava/lang/String;)V";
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


		static Delegate GetGetPinHandler ()
		{
			if (cb_getPin == null)
				cb_getPin = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPin);
			return cb_getPin;
		}

		/// <summary>
		/// Returns the managed Pin value to a Java caller as a new Java string local reference.
		/// </summary>
		static IntPtr n_GetPin (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterQRCodeUnlockATMRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Pin);
		}

		static Delegate GetSetPin_Ljava_lang_String_Handler ()
		{
			if (cb_setPin_Ljava_lang_String_ == null)
				cb_setPin_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPin_Ljava_lang_String_);
			return cb_setPin_Ljava_lang_String_;
		}

		/// <summary>
		/// Forwards a Java setPin call to the virtual Pin setter with the string read from the
		/// borrowed argument.
		/// </summary>
		static void n_SetPin_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterQRCodeUnlockATMRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Pin = p0;
		}

		/// <summary>
		/// Reads and writes through getPin and setPin rather than a managed field, so every access
		/// crosses JNI and picks up any Java override.
		/// </summary>
		public unsafe virtual string? Pin {
			[global::Android.Runtime.Register ("getPin", "()Ljava/lang/String;", "GetGetPinHandler")]
			get  {
				const string __id = "getPin.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setPin", "(Ljava/lang/String;)V", "GetSetPin_Ljava_lang_String_Handler")]
			set  {
				const string __id = "setPin.(Ljava/lang/String;)V";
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


		static Delegate GetGetQrcodeInfoHandler ()
		{
			if (cb_getQrcodeInfo == null)
				cb_getQrcodeInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetQrcodeInfo);
			return cb_getQrcodeInfo;
		}

		/// <summary>
		/// Hands the managed QrcodeInfo value back to Java as a new local string reference.
		/// </summary>
		static IntPtr n_GetQrcodeInfo (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterQRCodeUnlockATMRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.QrcodeInfo);
		}

		static Delegate GetSetQrcodeInfo_Ljava_lang_String_Handler ()
		{
			if (cb_setQrcodeInfo_Ljava_lang_String_ == null)
				cb_setQrcodeInfo_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetQrcodeInfo_Ljava_lang_String_);
			return cb_setQrcodeInfo_Ljava_lang_String_;
		}

		static void n_SetQrcodeInfo_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterQRCodeUnlockATMRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.QrcodeInfo = p0;
		}

		/// <summary>
		/// Follows the same JNI round trip as Hk. A read converts the result of getQrcodeInfo to a
		/// managed string, and a write passes a fresh Java string that is freed right after the
		/// call.
		/// </summary>
		public unsafe virtual string? QrcodeInfo {
			[global::Android.Runtime.Register ("getQrcodeInfo", "()Ljava/lang/String;", "GetGetQrcodeInfoHandler")]
			get  {
				const string __id = "getQrcodeInfo.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setQrcodeInfo", "(Ljava/lang/String;)V", "GetSetQrcodeInfo_Ljava_lang_String_Handler")]
			set  {
				const string __id = "setQrcodeInfo.(Ljava/lang/String;)V";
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
		/// Shared descriptor tying the JNI class name to this managed type. Every property here
		/// looks up its Java method through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/implementation/services/model/RegisterQRCodeUnlockATMRequest1", typeof (RegisterQRCodeUnlockATMRequest1));
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		/// <summary>
		/// Reports this class's own Java class handle and managed type to the Java.Lang.Object
		/// base.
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

	}
}
