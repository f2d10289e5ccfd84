/*
 * Connects a Java provisioned-cards listener with .NET in both directions, and turns its one
 * callback into a .NET event. The invoker wraps an existing Java object, checks it, keeps a global
 * reference to its class and forwards OnGetProvisionedCardsResult to it over JNI. For that call it
 * turns the managed list and strings into temporary local references. The Implementor works the
 * other way: it creates a Java peer that Java code can hold as a listener. When the callback
 * reaches it, it packs the list and two strings into BELRATORGetProvisionedCardsEventArgs and
 * raises Handler with the stored sender.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Lorderio.Elvetix.SW.Belrator.Api
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.api']/interface[@name='BELRATORGetProvisionedCardsListener']"
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/api/BELRATORGetProvisionedCardsListener", DoNotGenerateAcw=true)]
	internal class IBELRATORGetProvisionedCardsListenerInvoker : global::Java.Lang.Object, IBELRATORGetProvisionedCardsListener {

		/// <summary>
		/// Global class reference created in the constructor and deleted in Dispose. The callback's
		/// method ID is looked up against it.
		/// </summary>
		IntPtr class_ref;

		public static new IBELRATORGetProvisionedCardsListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IBELRATORGetProvisionedCardsListener> (handle, transfer);
		}

		/// <summary>
		/// Before the base constructor stores the handle, rejects any handle whose object is not an
		/// instance of the provisioned-cards listener interface. The InvalidCastException names the
		/// object's actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "lorderio.elvetix.sw.belrator.api.BELRATORGetProvisionedCardsListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Setting the field to zero after the delete makes a repeated Dispose skip the delete.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBELRATORGetProvisionedCardsListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one so it outlives this native
			// frame, and then the local one is freed.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onGetProvisionedCardsResult_Ljava_util_List_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the native delegate for the inbound callback on the first request, and returns
		/// the cached instance after that.
		/// </summary>
		static Delegate GetOnGetProvisionedCardsResult_Ljava_util_List_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_onGetProvisionedCardsResult_Ljava_util_List_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_onGetProvisionedCardsResult_Ljava_util_List_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnGetProvisionedCardsResult_Ljava_util_List_Ljava_lang_String_Ljava_lang_String_);
			return cb_onGetProvisionedCardsResult_Ljava_util_List_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_OnGetProvisionedCardsResult_Ljava_util_List_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORGetProvisionedCardsListener __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORGetProvisionedCardsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java list is wrapped as an IList<string> with DoNotTransfer, because the Java
			// caller keeps ownership of that reference. The same holds for the two strings.
			System.Collections.Generic.IList<string> p0 = Android.Runtime.JavaList<string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.OnGetProvisionedCardsResult (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_onGetProvisionedCardsResult_Ljava_util_List_Ljava_lang_String_Ljava_lang_String_;
		public unsafe void OnGetProvisionedCardsResult (global::System.Collections.Generic.IList<string> p0, string p1, string p2)
		{
			// Resolved only on first use, then kept for each instance.
			if (id_onGetProvisionedCardsResult_Ljava_util_List_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_onGetProvisionedCardsResult_Ljava_util_List_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onGetProvisionedCardsResult", "(Ljava/util/List;Ljava/lang/String;Ljava/lang/String;)V");
			// The managed list is converted to a Java list under a new local reference. It and the
			// two string references are deleted after the call returns.
			IntPtr native_p0 = JavaList<string>.ToLocalJniHandle (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// Three slots in the order list, string, string, matching the JNI signature.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onGetProvisionedCardsResult_Ljava_util_List_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Static member lookup keyed by the interface's JNI name. Validate checks instances
		/// against the class handle read from it.
		/// </summary>
		static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/api/BELRATORGetProvisionedCardsListener", typeof (IBELRATORGetProvisionedCardsListenerInvoker));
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
  /// Carries the three callback arguments, unchanged. They are set once in the constructor and read
  /// through P0, P1 and P2.
  /// </summary>
  public class BELRATORGetProvisionedCardsEventArgs : global::System.EventArgs
  {
    public BELRATORGetProvisionedCardsEventArgs (global::System.Collections.Generic.IList<string> p0, string p1, string p2)
    {
      this.p0 = p0;
      this.p1 = p1;
      this.p2 = p2;
    }

    global::System.Collections.Generic.IList<string> p0;
    public global::System.Collections.Generic.IList<string> P0 {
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
	/// Java peer type registered under the mono/ name. An instance can be handed to Java as the
	/// listener, and the callback it receives is raised as the Handler event.
	/// </summary>
	[global::Android.Runtime.Register ("mono/lorderio/elvetix/sw/belrator/api/BELRATORGetProvisionedCardsListenerImplementor")]
	internal sealed class IBELRATORGetProvisionedCardsListenerImplementor : global::Java.Lang.Object, IBELRATORGetProvisionedCardsListener {
		/// <summary>
		/// StartCreateInstance and FinishCreateInstance build the Java peer through its no-argument
		/// constructor. The local reference from the first step goes to the base with
		/// TransferLocalRef.
		/// </summary>
		public IBELRATORGetProvisionedCardsListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/lorderio/elvetix/sw/belrator/api/BELRATORGetProvisionedCardsListenerImplementor", "()V"),
			global::Android.Runtime.JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Interop.IJavaPeerable) this).PeerReference.Handle, "()V");
			this.sender = sender;
		}

		public void OnGetProvisionedCardsResult (global::System.Collections.Generic.IList<string> p0, string p1, string p2)
		{
			// Copying Handler to a local first means that if the handler is removed between the
			// null check and the call, the call is not made on null.
			var __h = Handler;
			if (__h != null)
				__h (sender, new Lorderio.Elvetix.SW.Belrator.Api.BELRATORGetProvisionedCardsEventArgs (p0, p1, p2));
		}

		/// <summary>
		/// Passed as the sender on every Handler call, and fixed at construction.
		/// </summary>
		object sender;

		public global::System.EventHandler<Lorderio.Elvetix.SW.Belrator.Api.BELRATORGetProvisionedCardsEventArgs> Handler;

		/// <summary>
		/// True when no handler is attached. In that case a callback creates no event arguments and
		/// does nothing.
		/// </summary>
		internal static bool __IsEmpty (IBELRATORGetProvisionedCardsListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
