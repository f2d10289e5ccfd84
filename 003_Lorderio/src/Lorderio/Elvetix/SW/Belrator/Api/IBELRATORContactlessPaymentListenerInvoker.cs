/*
 * Lets managed code call a Java object that implements the contactless payment listener, and
 * passes Java calls on that listener into a managed implementation. The constructor checks the
 * handle, then keeps a global reference to the object's runtime class. The method ID lookups,
 * ThresholdClass and Dispose all use that reference. Outbound calls go through CardForPayment and
 * OnReceivedInformation over JNI. Inbound calls arrive at the static n_ methods, which find the
 * managed peer, convert the raw arguments and call the interface member on it.
 */
using System;
using Android.Runtime;

namespace Lorderio.Elvetix.SW.Belrator.Api
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.api']/interface[@name='BELRATORContactlessPaymentListener']"
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/api/BELRATORContactlessPaymentListener", DoNotGenerateAcw=true)]
	internal class IBELRATORContactlessPaymentListenerInvoker : global::Java.Lang.Object, IBELRATORContactlessPaymentListener {

		/// <summary>
		/// Global reference to the Java object's actual class, taken in the constructor. Method IDs
		/// are looked up against it, and it is zero once Dispose has run.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed object bound to a raw handle through the base lookup. The transfer
		/// value says whether that lookup takes over the caller's JNI reference.
		/// </summary>
		public static new IBELRATORContactlessPaymentListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IBELRATORContactlessPaymentListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor stores the handle. A handle whose object is not an
		/// instance of the listener interface is rejected with an InvalidCastException that names
		/// its actual class, instead of being wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "lorderio.elvetix.sw.belrator.api.BELRATORContactlessPaymentListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The check plus the reset to zero stop a second Dispose from deleting the same global
			// reference twice.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBELRATORContactlessPaymentListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference, which is valid only in the current native
			// frame. It is promoted to a global reference first, and then the local one is freed.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Held once per type. The handler method below creates the delegate on the first request
		/// and returns the same instance after that.
		/// </summary>
		static Delegate cb_getCardForPayment;
#pragma warning disable 0169
		static Delegate GetGetCardForPaymentHandler ()
		{
			if (cb_getCardForPayment == null)
				cb_getCardForPayment = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardForPayment);
			return cb_getCardForPayment;
		}

		/// <summary>
		/// Entry point when Java calls getCardForPayment on a managed implementation. DoNotTransfer
		/// leaves the caller's reference to the object untouched, and the managed string goes back
		/// as a newly created Java string.
		/// </summary>
		static IntPtr n_GetCardForPayment (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORContactlessPaymentListener __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORContactlessPaymentListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.CardForPayment);
		}
#pragma warning restore 0169

		IntPtr id_getCardForPayment;
		public unsafe string CardForPayment {
			get {
				// The method ID is looked up by name and JNI signature only on the first call for
				// each instance, and reused after that.
				if (id_getCardForPayment == IntPtr.Zero)
					id_getCardForPayment = JNIEnv.GetMethodID (class_ref, "getCardForPayment", "()Ljava/lang/String;");
				// TransferLocalRef lets GetString free the local reference to the returned Java
				// string once it has been converted.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getCardForPayment), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_onReceivedInformation_Landroid_os_Bundle_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnReceivedInformation_Landroid_os_Bundle_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_onReceivedInformation_Landroid_os_Bundle_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_onReceivedInformation_Landroid_os_Bundle_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnReceivedInformation_Landroid_os_Bundle_Ljava_lang_String_Ljava_lang_String_);
			return cb_onReceivedInformation_Landroid_os_Bundle_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Inbound path for onReceivedInformation. Each raw argument is wrapped or converted with
		/// DoNotTransfer, because the Java caller still owns those references.
		/// </summary>
		static void n_OnReceivedInformation_Landroid_os_Bundle_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORContactlessPaymentListener __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORContactlessPaymentListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.OnReceivedInformation (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_onReceivedInformation_Landroid_os_Bundle_Ljava_lang_String_Ljava_lang_String_;
		public unsafe void OnReceivedInformation (global::Android.OS.Bundle p0, string p1, string p2)
		{
			if (id_onReceivedInformation_Landroid_os_Bundle_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_onReceivedInformation_Landroid_os_Bundle_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onReceivedInformation", "(Landroid/os/Bundle;Ljava/lang/String;Ljava/lang/String;)V");
			// The two strings become new local references, which are deleted after the call. The
			// Bundle is passed by its existing handle and is not deleted here; a null Bundle
			// becomes a zero handle, which Java sees as null.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// The argument array exists on the stack only for this call, and its order follows the
			// JNI signature above.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue ((object)p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onReceivedInformation_Landroid_os_Bundle_Ljava_lang_String_Ljava_lang_String_, __args);
			// The strings are released only after CallVoidMethod returns, because Java reads them
			// during the call.
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Member lookup shared by all instances, keyed by the interface's JNI name. java_class_ref
		/// reads the interface's class handle from it for the instance check in Validate.
		/// </summary>
		static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/api/BELRATORContactlessPaymentListener", typeof (IBELRATORContactlessPaymentListenerInvoker));
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.ManagedPeerType; }
		}
	}
}
