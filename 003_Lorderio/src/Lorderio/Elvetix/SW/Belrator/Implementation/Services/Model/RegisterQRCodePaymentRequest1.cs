/*
 * Wraps a Java request object so managed code can read and write three string values across JNI:
 * Idc, Pin and QrcodeInfo. Each getter calls the Java getter and converts the returned string, and
 * each setter creates a local Java string, calls the Java setter and deletes that reference in
 * finally. In the other direction, Java reaches the n_ methods through delegates that the
 * Get...Handler methods build once and cache, and these forward to the virtual properties so
 * managed overrides take effect. All lookups go through the static _members table keyed by the
 * Java class name.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='RegisterQRCodePaymentRequest1']"
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/implementation/services/model/RegisterQRCodePaymentRequest1", DoNotGenerateAcw=true)]
	public class RegisterQRCodePaymentRequest1 : global::Java.Lang.Object {
		/// <summary>
		/// JNI class handle of the bound Java class, taken from the shared _members table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base class the same static table used by every lookup here.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// With ThresholdType, reports the Java class and managed type this binding covers, both
		/// read from _members.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object without running its constructor; transfer decides whether
		/// the passed reference is taken over.
		/// </summary>
		protected RegisterQRCodePaymentRequest1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The class name here must match the Java class, since every "name.signature" lookup below
		/// is resolved against it at run time.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("lorderio/elvetix/sw/belrator/implementation/services/model/RegisterQRCodePaymentRequest1", typeof (RegisterQRCodePaymentRequest1));

		/// <summary>
		/// Skips creation when a handle is already attached; otherwise allocates the Java object
		/// for GetType(), binds the handle, and only then runs the Java ()V constructor.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe RegisterQRCodePaymentRequest1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='RegisterQRCodePaymentRequest1']/method[@name='getIdc' and count(parameter)=0]"
		public virtual unsafe string Idc {
			// GetString converts the returned Java string and frees its local reference.
			[Register ("getIdc", "()Ljava/lang/String;", "GetGetIdcHandler")]
			get {
				const string __id = "getIdc.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// The local Java string from NewString is deleted in finally even if the Java setter
			// throws.
			[Register ("setIdc", "(Ljava/lang/String;)V", "GetSetIdc_Ljava_lang_String_Handler")]
			set {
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

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='RegisterQRCodePaymentRequest1']/method[@name='getPin' and count(parameter)=0]"
		public virtual unsafe string Pin {
			// Same string round trip as Idc, for the PIN value.
			[Register ("getPin", "()Ljava/lang/String;", "GetGetPinHandler")]
			get {
				const string __id = "getPin.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Creates a local Java copy of value for the call and deletes it afterwards.
			[Register ("setPin", "(Ljava/lang/String;)V", "GetSetPin_Ljava_lang_String_Handler")]
			set {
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

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='RegisterQRCodePaymentRequest1']/method[@name='getQrcodeInfo' and count(parameter)=0]"
		public virtual unsafe string QrcodeInfo {
			// Same string round trip as Idc, for the QR code value.
			[Register ("getQrcodeInfo", "()Ljava/lang/String;", "GetGetQrcodeInfoHandler")]
			get {
				const string __id = "getQrcodeInfo.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Creates a local Java copy of value for the call and deletes it in finally.
			[Register ("setQrcodeInfo", "(Ljava/lang/String;)V", "GetSetQrcodeInfo_Ljava_lang_String_Handler")]
			set {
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
		/// Cached delegate for the getIdc callback, created once by the handler below.
		/// </summary>
		static Delegate cb_getIdc;
#pragma warning disable 0169
		/// <summary>
		/// Named in the getter's Register attribute; builds the delegate around n_GetIdc on first
		/// use and returns the cached one afterwards.
		/// </summary>
		static Delegate GetGetIdcHandler ()
		{
			if (cb_getIdc == null)
				cb_getIdc = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIdc);
			return cb_getIdc;
		}

		/// <summary>
		/// Finds the managed wrapper without taking over Java's reference, reads the virtual Idc
		/// and returns a new local Java string.
		/// </summary>
		static IntPtr n_GetIdc (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterQRCodePaymentRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterQRCodePaymentRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Idc);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setIdc callback.
		/// </summary>
		static Delegate cb_setIdc_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the delegate for n_SetIdc_Ljava_lang_String_ on first use.
		/// </summary>
		static Delegate GetSetIdc_Ljava_lang_String_Handler ()
		{
			if (cb_setIdc_Ljava_lang_String_ == null)
				cb_setIdc_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetIdc_Ljava_lang_String_);
			return cb_setIdc_Ljava_lang_String_;
		}

		/// <summary>
		/// The string argument belongs to the Java caller, so it is copied with DoNotTransfer
		/// before going through the virtual setter.
		/// </summary>
		static void n_SetIdc_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterQRCodePaymentRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterQRCodePaymentRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Idc = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the getPin callback.
		/// </summary>
		static Delegate cb_getPin;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the delegate for n_GetPin on first use.
		/// </summary>
		static Delegate GetGetPinHandler ()
		{
			if (cb_getPin == null)
				cb_getPin = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPin);
			return cb_getPin;
		}

		/// <summary>
		/// Returns the virtual Pin value to Java as a new local string.
		/// </summary>
		static IntPtr n_GetPin (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterQRCodePaymentRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterQRCodePaymentRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Pin);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setPin callback.
		/// </summary>
		static Delegate cb_setPin_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the delegate for the setPin callback on first use.
		/// </summary>
		static Delegate GetSetPin_Ljava_lang_String_Handler ()
		{
			if (cb_setPin_Ljava_lang_String_ == null)
				cb_setPin_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPin_Ljava_lang_String_);
			return cb_setPin_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the caller's string without freeing it and assigns it through the virtual Pin
		/// setter.
		/// </summary>
		static void n_SetPin_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterQRCodePaymentRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterQRCodePaymentRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Pin = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the getQrcodeInfo callback.
		/// </summary>
		static Delegate cb_getQrcodeInfo;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the delegate for n_GetQrcodeInfo on first use.
		/// </summary>
		static Delegate GetGetQrcodeInfoHandler ()
		{
			if (cb_getQrcodeInfo == null)
				cb_getQrcodeInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetQrcodeInfo);
			return cb_getQrcodeInfo;
		}

		/// <summary>
		/// Returns the virtual QrcodeInfo value to Java as a new local string.
		/// </summary>
		static IntPtr n_GetQrcodeInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterQRCodePaymentRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterQRCodePaymentRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.QrcodeInfo);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setQrcodeInfo callback.
		/// </summary>
		static Delegate cb_setQrcodeInfo_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the delegate for the setQrcodeInfo callback on first use.
		/// </summary>
		static Delegate GetSetQrcodeInfo_Ljava_lang_String_Handler ()
		{
			if (cb_setQrcodeInfo_Ljava_lang_String_ == null)
				cb_setQrcodeInfo_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetQrcodeInfo_Ljava_lang_String_);
			return cb_setQrcodeInfo_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the caller's string without freeing it and assigns it through the virtual
		/// QrcodeInfo setter.
		/// </summary>
		static void n_SetQrcodeInfo_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterQRCodePaymentRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterQRCodePaymentRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.QrcodeInfo = p0;
		}
#pragma warning restore 0169
	}
}
