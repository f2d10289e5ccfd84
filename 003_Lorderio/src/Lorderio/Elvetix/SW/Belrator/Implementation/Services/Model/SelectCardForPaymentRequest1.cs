/*
 * Wraps a Java request object that carries a boolean AskCardForPayment flag and a string Idc.
 * Every read and write calls the Java getter or setter on the bound instance through _members, so
 * no managed copy of either value exists. The n_* callbacks and their cached handler delegates let
 * Java calls reach overrides in managed subclasses. Strings are converted on every call: the
 * setter creates a Java string and deletes its local reference afterwards, and the getter turns
 * the returned Java string into a managed one.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SelectCardForPaymentRequest1']"
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/implementation/services/model/SelectCardForPaymentRequest1", DoNotGenerateAcw=true)]
	public class SelectCardForPaymentRequest1 : global::Java.Lang.Object {

		/// <summary>
		/// Handle of the bound Java class, taken from _members.
		/// </summary>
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

		/// <summary>
		/// The base class compares against these to decide whether a call on a subclass instance
		/// must be dispatched virtually.
		/// </summary>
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
		/// Activation constructor used when the Java object already exists and only needs a managed
		/// peer.
		/// </summary>
		protected SelectCardForPaymentRequest1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SelectCardForPaymentRequest1']/constructor[@name='SelectCardForPaymentRequest1' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SelectCardForPaymentRequest1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java side is already attached, so no second Java object
			// is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// SetHandle binds the peer between the two steps, so the Java constructor run by
				// FinishCreateInstance already sees this instance bound.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object)this).GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate cb_isAskCardForPayment;
#pragma warning disable 0169
		/// <summary>
		/// Built once and cached; the runtime asks for it by the name given in the getter's
		/// Register attribute.
		/// </summary>
		static Delegate GetIsAskCardForPaymentHandler ()
		{
			if (cb_isAskCardForPayment == null)
				cb_isAskCardForPayment = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAskCardForPayment);
			return cb_isAskCardForPayment;
		}

		static bool n_IsAskCardForPayment (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SelectCardForPaymentRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SelectCardForPaymentRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A boolean crosses JNI by value, so the result is returned directly with no reference
			// handling.
			return __this.AskCardForPayment;
		}
#pragma warning restore 0169

		static Delegate cb_setAskCardForPayment_Z;
#pragma warning disable 0169
		static Delegate GetSetAskCardForPayment_ZHandler ()
		{
			if (cb_setAskCardForPayment_Z == null)
				cb_setAskCardForPayment_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAskCardForPayment_Z);
			return cb_setAskCardForPayment_Z;
		}

		/// <summary>
		/// p0 arrives as a plain bool; only the peer lookup for native__this is needed, and that
		/// reference is not owned.
		/// </summary>
		static void n_SetAskCardForPayment_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SelectCardForPaymentRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SelectCardForPaymentRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AskCardForPayment = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean property backed by isAskCardForPayment and setAskCardForPayment; being a
		/// primitive, it needs no handle conversion and no cleanup, so its finally blocks are
		/// empty.
		/// </summary>
		public virtual unsafe bool AskCardForPayment {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SelectCardForPaymentRequest1']/method[@name='isAskCardForPayment' and count(parameter)=0]"
			[Register ("isAskCardForPayment", "()Z", "GetIsAskCardForPaymentHandler")]
			get {
				try {
					bool __result = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isAskCardForPayment.()Z", this, null);
					return __result;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SelectCardForPaymentRequest1']/method[@name='setAskCardForPayment' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAskCardForPayment", "(Z)V", "GetSetAskCardForPayment_ZHandler")]
			set {
				const string __id = "setAskCardForPayment.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getIdc;
#pragma warning disable 0169
		static Delegate GetGetIdcHandler ()
		{
			if (cb_getIdc == null)
				cb_getIdc = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIdc);
			return cb_getIdc;
		}

		static IntPtr n_GetIdc (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SelectCardForPaymentRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SelectCardForPaymentRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString creates a new local Java string from the managed value, and the Java
			// caller takes that reference.
			return global::Android.Runtime.JNIEnv.NewString (__this.Idc);
		}
#pragma warning restore 0169

		static Delegate cb_setIdc_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetIdc_Ljava_lang_String_Handler ()
		{
			if (cb_setIdc_Ljava_lang_String_ == null)
				cb_setIdc_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetIdc_Ljava_lang_String_);
			return cb_setIdc_Ljava_lang_String_;
		}

		static void n_SetIdc_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SelectCardForPaymentRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SelectCardForPaymentRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString reads the caller's Java string without deleting it, because DoNotTransfer
			// leaves the reference with the caller.
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Idc = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Each read asks Java for a fresh string and converts it, releasing the local reference; a
		/// null Java string becomes a null managed string.
		/// </summary>
		public virtual unsafe string Idc {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SelectCardForPaymentRequest1']/method[@name='getIdc' and count(parameter)=0]"
			[Register ("getIdc", "()Ljava/lang/String;", "GetGetIdcHandler")]
			get {
				try {
					JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getIdc.()Ljava/lang/String;", this, null);
					return global::Android.Runtime.JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SelectCardForPaymentRequest1']/method[@name='setIdc' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setIdc", "(Ljava/lang/String;)V", "GetSetIdc_Ljava_lang_String_Handler")]
			set {
				const string __id = "setIdc.(Ljava/lang/String;)V";
				// The Java string is created before the try so it exists for the whole call; the
				// finally deletes its local reference once setIdc has returned or thrown.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Member table for this class; every JNI lookup above goes through it.
		/// </summary>
		static readonly JniPeerMembers _members =
			new XAPeerMembers ("lorderio/elvetix/sw/belrator/implementation/services/model/SelectCardForPaymentRequest1", typeof (SelectCardForPaymentRequest1));
	}
}
