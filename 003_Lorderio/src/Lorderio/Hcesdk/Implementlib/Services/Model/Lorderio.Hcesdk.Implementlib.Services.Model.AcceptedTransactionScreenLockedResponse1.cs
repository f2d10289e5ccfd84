/*
 * Wraps a Java object that carries one status value of type AcceptedTransactionScreenLockedEnum,
 * letting .NET code create it and get or set that status over JNI. The ResultStatus property calls
 * the Java getResultStatus and setResultStatus methods on the peer, converting between JNI object
 * references and managed enum peers in both directions. For instances backed by a managed
 * subclass, Java calls come back through the n_ callbacks, which forward to the virtual property.
 * All calls share the static _members cache for this Java class.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Hcesdk.Implementlib.Services.Model
{
	/// <summary>
	/// DoNotGenerateAcw=true means no Java wrapper is emitted for this type; it binds to the Java
	/// class named here.
	/// </summary>
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/services/model/AcceptedTransactionScreenLockedResponse1", DoNotGenerateAcw=true)]
	public class AcceptedTransactionScreenLockedResponse1 : global::Java.Lang.Object {
		/// <summary>
		/// Per-type cache of the Java class and its method IDs, looked up by "name.signature" keys;
		/// every member below uses it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/AcceptedTransactionScreenLockedResponse1", typeof (AcceptedTransactionScreenLockedResponse1));

		/// <summary>
		/// JNI handle of the Java class itself, not of an instance.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ125:DoNotUseInstanceFieldsOfNonInstantiableTypes", Justification = "ACW validates fields")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ125:DoNotUseInstanceFieldsOfNonInstantiableTypes", Justification = "ACW validates fields")]
		protected override IntPtr ThresholdClass {
			// With ThresholdType, lets the dispatch code distinguish an instance of exactly this
			// class from one of a managed subclass.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ125:DoNotUseInstanceFieldsOfNonInstantiableTypes", Justification = "ACW validates fields")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this peer owns the passed
		/// reference.
		/// </summary>
		protected AcceptedTransactionScreenLockedResponse1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AcceptedTransactionScreenLockedResponse1 ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the base constructor already attached a Java object, so
			// construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			try {
					JniObjectReference o;
				// SetHandle must run between the two calls so the new Java object is bound to this
				// peer, with ownership of the local reference, before construction is finished.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate cb_getResultStatus;
		static Delegate GetGetResultStatusHandler ()
		{
			// Built once on first use and cached in the static field; the getter's Register
			// attribute names this method.
			if (cb_getResultStatus == null)
				cb_getResultStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetResultStatus);
			return cb_getResultStatus;
		}

		static IntPtr n_GetResultStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.AcceptedTransactionScreenLockedResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.AcceptedTransactionScreenLockedResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the status through the virtual property and hands Java a new local reference
			// to its Java object, so Java receives the status object itself rather than a copy.
			return JNIEnv.ToLocalJniHandle (__this.ResultStatus);
		}

		static Delegate cb_setResultStatus_Lsibs_hcesdk_implementlib_services_model_AcceptedTransactionScreenLockedEnum_;
		static Delegate GetSetResultStatus_Lsibs_hcesdk_implementlib_services_model_AcceptedTransactionScreenLockedEnum_Handler ()
		{
			// Same lazy, cached creation as the getter handler, for the setter callback.
			if (cb_setResultStatus_Lsibs_hcesdk_implementlib_services_model_AcceptedTransactionScreenLockedEnum_ == null)
				cb_setResultStatus_Lsibs_hcesdk_implementlib_services_model_AcceptedTransactionScreenLockedEnum_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetResultStatus_Lsibs_hcesdk_implementlib_services_model_AcceptedTransactionScreenLockedEnum_);
			return cb_setResultStatus_Lsibs_hcesdk_implementlib_services_model_AcceptedTransactionScreenLockedEnum_;
		}

		static void n_SetResultStatus_Lsibs_hcesdk_implementlib_services_model_AcceptedTransactionScreenLockedEnum_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Both the Java this and the argument are looked up with DoNotTransfer, since Java
			// still owns these references during the call.
			global::Lorderio.Hcesdk.Implementlib.Services.Model.AcceptedTransactionScreenLockedResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.AcceptedTransactionScreenLockedResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Lorderio.Hcesdk.Implementlib.Services.Model.AcceptedTransactionScreenLockedEnum p0 = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.AcceptedTransactionScreenLockedEnum> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual property so a managed override sees the new status.
			__this.ResultStatus = p0;
		}

		public virtual unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.AcceptedTransactionScreenLockedEnum ResultStatus {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='AcceptedTransactionScreenLockedResponse1']/method[@name='getResultStatus' and count(parameter)=0]"
			[Register ("getResultStatus", "()Lsibs/hcesdk/implementlib/services/model/AcceptedTransactionScreenLockedEnum;", "GetGetResultStatusHandler")]
			get {
				try {
					JniObjectReference __result;
					// The object result arrives as a local reference that must be released or
					// handed over.
					__result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getResultStatus.()Lsibs/hcesdk/implementlib/services/model/AcceptedTransactionScreenLockedEnum;", this, null);
					// TransferLocalRef hands that local reference to GetObject, which returns the
					// matching managed peer and takes over releasing it.
					return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.AcceptedTransactionScreenLockedEnum> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='AcceptedTransactionScreenLockedResponse1']/method[@name='setResultStatus' and count(parameter)=1 and parameter[1][@type='lorderio.hcesdk.implementlib.services.model.AcceptedTransactionScreenLockedEnum']]"
			[Register ("setResultStatus", "(Lsibs/hcesdk/implementlib/services/model/AcceptedTransactionScreenLockedEnum;)V", "GetSetResultStatus_Lsibs_hcesdk_implementlib_services_model_AcceptedTransactionScreenLockedEnum_Handler")]
			set {
				const string __id = "setResultStatus.(Lsibs/hcesdk/implementlib/services/model/AcceptedTransactionScreenLockedEnum;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null status is passed as IntPtr.Zero, which Java receives as null;
					// otherwise the peer's own handle is passed without creating a new reference.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the managed status peer alive until the Java call returns, so its
					// handle cannot be released while Java still uses it.
					GC.KeepAlive (value);
				}
			}
		}

	}
}
