/*
 * Wraps a Java object that implements the SDK status listener so managed code can call its one
 * callback. It also passes Java calls of that callback into a managed implementation. The
 * constructor checks the handle and keeps a global class reference, which the lazily resolved
 * method ID and ThresholdClass use and which Dispose releases. The only argument is an SDKStatus
 * object passed by its existing handle, so no temporary JNI references are created or freed on
 * either path.
 */
using System;
using Android.Runtime;

namespace Lorderio.Elvetix.SW.Belrator.Api
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.api']/interface[@name='BELRATORGetSDKStatusListener']"
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/api/BELRATORGetSDKStatusListener", DoNotGenerateAcw=true)]
	internal class IBELRATORGetSDKStatusListenerInvoker : global::Java.Lang.Object, IBELRATORGetSDKStatusListener {

		/// <summary>
		/// Set in the constructor, used for method lookup, and deleted and set to zero by Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed object bound to the handle. The transfer value decides whether the
		/// caller's JNI reference is taken over.
		/// </summary>
		public static new IBELRATORGetSDKStatusListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IBELRATORGetSDKStatusListener> (handle, transfer);
		}

		/// <summary>
		/// Throws an InvalidCastException with the actual Java class name when the handle does not
		/// refer to an instance of the SDK status listener interface.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "lorderio.elvetix.sw.belrator.api.BELRATORGetSDKStatusListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The check and the reset stop a repeated Dispose from deleting the reference twice.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBELRATORGetSDKStatusListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is made global so it outlives the current frame, and then
			// the local one is freed.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onGetSDKStatusResult_Lsibs_elvetix_sw_belrator_model_SDKStatus_;
#pragma warning disable 0169
		/// <summary>
		/// Delegate for the inbound path, created on the first request and reused after that.
		/// </summary>
		static Delegate GetOnGetSDKStatusResult_Lsibs_elvetix_sw_belrator_model_SDKStatus_Handler ()
		{
			if (cb_onGetSDKStatusResult_Lsibs_elvetix_sw_belrator_model_SDKStatus_ == null)
				cb_onGetSDKStatusResult_Lsibs_elvetix_sw_belrator_model_SDKStatus_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnGetSDKStatusResult_Lsibs_elvetix_sw_belrator_model_SDKStatus_);
			return cb_onGetSDKStatusResult_Lsibs_elvetix_sw_belrator_model_SDKStatus_;
		}

		/// <summary>
		/// Wraps the Java caller's SDKStatus without taking ownership of its reference, then calls
		/// the managed listener with it.
		/// </summary>
		static void n_OnGetSDKStatusResult_Lsibs_elvetix_sw_belrator_model_SDKStatus_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORGetSDKStatusListener __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORGetSDKStatusListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Lorderio.Elvetix.SW.Belrator.Model.SDKStatus p0 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Model.SDKStatus> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnGetSDKStatusResult (p0);
		}
#pragma warning restore 0169

		IntPtr id_onGetSDKStatusResult_Lsibs_elvetix_sw_belrator_model_SDKStatus_;
		public unsafe void OnGetSDKStatusResult (global::Lorderio.Elvetix.SW.Belrator.Model.SDKStatus p0)
		{
			// Looked up once for each instance, by name and JNI signature.
			if (id_onGetSDKStatusResult_Lsibs_elvetix_sw_belrator_model_SDKStatus_ == IntPtr.Zero)
				id_onGetSDKStatusResult_Lsibs_elvetix_sw_belrator_model_SDKStatus_ = JNIEnv.GetMethodID (class_ref, "onGetSDKStatusResult", "(Lsibs/elvetix/sw/belrator/model/SDKStatus;)V");
			JValue* __args = stackalloc JValue [1];
			// A null status becomes a zero handle, which Java receives as null.
			__args [0] = new JValue ((object)p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onGetSDKStatusResult_Lsibs_elvetix_sw_belrator_model_SDKStatus_, __args);
		}

		/// <summary>
		/// Keyed by the interface's JNI name. It supplies the class handle that Validate checks
		/// instances against.
		/// </summary>
		static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/api/BELRATORGetSDKStatusListener", typeof (IBELRATORGetSDKStatusListenerInvoker));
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
