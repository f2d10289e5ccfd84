/*
 * Connects the Java VALMELIX file listener with .NET in both directions, and turns its one
 * callback into a .NET event. The invoker checks and wraps an existing Java listener, keeps a
 * global reference to its class and forwards OnGetVALMELIXFileResult to it over JNI. On the way
 * in, the static n_ method finds the managed listener and gives it the converted arguments. The
 * Implementor creates a Java peer that can be registered as the listener. When the callback
 * reaches it, it puts the ValmelixFileData and two strings into BELRATORGetVALMELIXFileEventArgs
 * and raises Handler with the stored sender.
 */
using System;
using Android.Runtime;

namespace Lorderio.Elvetix.SW.Belrator.Api
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.api']/interface[@name='BELRATORGetVALMELIXFileListener']"
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/api/BELRATORGetVALMELIXFileListener", DoNotGenerateAcw=true)]
	internal class IBELRATORGetVALMELIXFileListenerInvoker : global::Java.Lang.Object, IBELRATORGetVALMELIXFileListener {

		/// <summary>
		/// Global reference to the wrapped object's class, created in the constructor, used for
		/// method ID lookup and released in Dispose.
		/// </summary>
		IntPtr class_ref;

		public static new IBELRATORGetVALMELIXFileListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IBELRATORGetVALMELIXFileListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle. Any object that is not an instance of
		/// the VALMELIX file listener interface causes an InvalidCastException naming its real
		/// class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "lorderio.elvetix.sw.belrator.api.BELRATORGetVALMELIXFileListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Setting the field to zero after the delete keeps a second Dispose from deleting the
			// reference again.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBELRATORGetVALMELIXFileListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Promotes the local class reference to a global one that stays valid beyond this
			// frame, then frees the local one.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onGetVALMELIXFileResult_Lsibs_elvetix_sw_belrator_model_ValmelixFileData_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate for the inbound callback on the first request and hands out the
		/// cached instance after that.
		/// </summary>
		static Delegate GetOnGetVALMELIXFileResult_Lsibs_elvetix_sw_belrator_model_ValmelixFileData_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_onGetVALMELIXFileResult_Lsibs_elvetix_sw_belrator_model_ValmelixFileData_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_onGetVALMELIXFileResult_Lsibs_elvetix_sw_belrator_model_ValmelixFileData_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnGetVALMELIXFileResult_Lsibs_elvetix_sw_belrator_model_ValmelixFileData_Ljava_lang_String_Ljava_lang_String_);
			return cb_onGetVALMELIXFileResult_Lsibs_elvetix_sw_belrator_model_ValmelixFileData_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Inbound call from Java. All three raw arguments are converted with DoNotTransfer,
		/// because the Java caller keeps ownership of their references.
		/// </summary>
		static void n_OnGetVALMELIXFileResult_Lsibs_elvetix_sw_belrator_model_ValmelixFileData_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORGetVALMELIXFileListener __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORGetVALMELIXFileListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Lorderio.Elvetix.SW.Belrator.Model.ValmelixFileData p0 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Model.ValmelixFileData> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.OnGetVALMELIXFileResult (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_onGetVALMELIXFileResult_Lsibs_elvetix_sw_belrator_model_ValmelixFileData_Ljava_lang_String_Ljava_lang_String_;
		public unsafe void OnGetVALMELIXFileResult (global::Lorderio.Elvetix.SW.Belrator.Model.ValmelixFileData p0, string p1, string p2)
		{
			// The method ID is resolved on the first call only and kept in the instance field.
			if (id_onGetVALMELIXFileResult_Lsibs_elvetix_sw_belrator_model_ValmelixFileData_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_onGetVALMELIXFileResult_Lsibs_elvetix_sw_belrator_model_ValmelixFileData_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onGetVALMELIXFileResult", "(Lsibs/elvetix/sw/belrator/model/ValmelixFileData;Ljava/lang/String;Ljava/lang/String;)V");
			// Each string becomes a new local reference, which is freed after the call. The
			// ValmelixFileData goes by its existing handle, or zero when it is null, and is not
			// freed here.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// Stack-allocated argument slots in the signature's order: file data, string, string.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue ((object)p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onGetVALMELIXFileResult_Lsibs_elvetix_sw_belrator_model_ValmelixFileData_Ljava_lang_String_Ljava_lang_String_, __args);
			// Deleted only after CallVoidMethod has returned, because Java uses the strings during
			// the call.
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Shared member lookup keyed by the interface's JNI name. java_class_ref reads the class
		/// handle from it for Validate.
		/// </summary>
		static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/api/BELRATORGetVALMELIXFileListener", typeof (IBELRATORGetVALMELIXFileListenerInvoker));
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
  /// <summary>
  /// Carries the callback's file data and two strings, set once at construction and exposed
  /// read-only as P0, P1 and P2.
  /// </summary>
  public class BELRATORGetVALMELIXFileEventArgs : global::System.EventArgs
  {
    public BELRATORGetVALMELIXFileEventArgs (global::Lorderio.Elvetix.SW.Belrator.Model.ValmelixFileData p0, string p1, string p2)
    {
      this.p0 = p0;
      this.p1 = p1;
      this.p2 = p2;
    }

    global::Lorderio.Elvetix.SW.Belrator.Model.ValmelixFileData p0;
    public global::Lorderio.Elvetix.SW.Belrator.Model.ValmelixFileData P0 {
      get { return p0; }
    }

    string p1;
    public string P1 {
      get { return p1; }
    }

    string p2;
    public string P2 {
      get { return p2; }
    }
  }

	/// <summary>
	/// Java peer type under the mono/ name. Its instances act as the Java listener and raise the
	/// Handler event when the callback arrives.
	/// </summary>
	[global::Android.Runtime.Register ("mono/lorderio/elvetix/sw/belrator/api/BELRATORGetVALMELIXFileListenerImplementor")]
	internal sealed class IBELRATORGetVALMELIXFileListenerImplementor : global::Java.Lang.Object, IBELRATORGetVALMELIXFileListener {
		/// <summary>
		/// Builds the Java peer through its no-argument constructor in two steps. The local
		/// reference from StartCreateInstance goes to the base with TransferLocalRef.
		/// </summary>
		public IBELRATORGetVALMELIXFileListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/lorderio/elvetix/sw/belrator/api/BELRATORGetVALMELIXFileListenerImplementor", "()V"),
			global::Android.Runtime.JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Interop.IJavaPeerable) this).PeerReference.Handle, "()V");
			this.sender = sender;
		}

		public void OnGetVALMELIXFileResult (global::Lorderio.Elvetix.SW.Belrator.Model.ValmelixFileData p0, string p1, string p2)
		{
			// Handler is read once into a local, so unsubscribing between the null check and the
			// call cannot lead to a call on null.
			var __h = Handler;
			if (__h != null)
				__h (sender, new Lorderio.Elvetix.SW.Belrator.Api.BELRATORGetVALMELIXFileEventArgs (p0, p1, p2));
		}

		/// <summary>
		/// Fixed at construction and passed as the sender with every event.
		/// </summary>
		object sender;

		public global::System.EventHandler<Lorderio.Elvetix.SW.Belrator.Api.BELRATORGetVALMELIXFileEventArgs> Handler;

		/// <summary>
		/// Reports whether no handler is attached, in which case a callback has no effect.
		/// </summary>
		internal static bool __IsEmpty (IBELRATORGetVALMELIXFileListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
