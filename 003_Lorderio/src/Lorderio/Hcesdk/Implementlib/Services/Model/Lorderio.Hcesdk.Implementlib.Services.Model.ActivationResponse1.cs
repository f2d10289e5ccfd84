/*
 * Wraps a Java response object that carries one ActivationResultStatusEnum status, letting .NET
 * code create it and get or set the status over JNI. The ResultStatus property calls
 * getResultStatus and setResultStatus on the Java peer, turning JNI references into managed enum
 * peers and back. For instances backed by a managed subclass, Java calls return through the n_
 * callbacks, which forward to the virtual property. All calls share the static _members cache.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Hcesdk.Implementlib.Services.Model
{
	/// <summary>
	/// Binds to the existing Java class named here; DoNotGenerateAcw=true stops a Java wrapper from
	/// being emitted.
	/// </summary>
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/services/model/ActivationResponse1", DoNotGenerateAcw=true)]
	public class ActivationResponse1 : global::Java.Lang.Object {
		/// <summary>
		/// Per-type cache of the Java class and the method IDs found by "name.signature" keys.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/ActivationResponse1", typeof (ActivationResponse1));

		/// <summary>
		/// JNI handle of the Java class, not of an instance.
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
			// With ThresholdType, lets the dispatch code distinguish this exact class from a
			// managed subclass.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ125:DoNotUseInstanceFieldsOfNonInstantiableTypes", Justification = "ACW validates fields")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this peer owns the passed
		/// reference.
		/// </summary>
		protected ActivationResponse1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ActivationResponse1 ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Stops if the base constructor already bound a Java object, so a second one is never
			// made.
			if (Handle != IntPtr.Zero)
				return;

			try {
					JniObjectReference o;
				// SetHandle between the two calls binds the new Java object to this peer, with
				// ownership of the local reference, before construction ends.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate cb_getResultStatus;
		static Delegate GetGetResultStatusHandler ()
		{
			// Built on first request and cached; the getter's Register attribute names this
			// method.
			if (cb_getResultStatus == null)
				cb_getResultStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetResultStatus);
			return cb_getResultStatus;
		}

		static IntPtr n_GetResultStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.ActivationResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.ActivationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands Java a new local reference to the status object returned by the virtual
			// property.
			return JNIEnv.ToLocalJniHandle (__this.ResultStatus);
		}

		static Delegate cb_setResultStatus_Lsibs_hcesdk_implementlib_services_model_ActivationResultStatusEnum_;
		static Delegate GetSetResultStatus_Lsibs_hcesdk_implementlib_services_model_ActivationResultStatusEnum_Handler ()
		{
			// Lazily built, cached delegate for the setter callback.
			if (cb_setResultStatus_Lsibs_hcesdk_implementlib_services_model_ActivationResultStatusEnum_ == null)
				cb_setResultStatus_Lsibs_hcesdk_implementlib_services_model_ActivationResultStatusEnum_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetResultStatus_Lsibs_hcesdk_implementlib_services_model_ActivationResultStatusEnum_);
			return cb_setResultStatus_Lsibs_hcesdk_implementlib_services_model_ActivationResultStatusEnum_;
		}

		static void n_SetResultStatus_Lsibs_hcesdk_implementlib_services_model_ActivationResultStatusEnum_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.ActivationResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.ActivationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is looked up with DoNotTransfer because Java keeps ownership of it
			// during the call.
			global::Lorderio.Hcesdk.Implementlib.Services.Model.ActivationResultStatusEnum p0 = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.ActivationResultStatusEnum> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigned through the virtual property so a managed override receives the status.
			__this.ResultStatus = p0;
		}

		public virtual unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.ActivationResultStatusEnum ResultStatus {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='ActivationResponse1']/method[@name='getResultStatus' and count(parameter)=0]"
			[Register ("getResultStatus", "()Lsibs/hcesdk/implementlib/services/model/ActivationResultStatusEnum;", "GetGetResultStatusHandler")]
			get {
				try {
					JniObjectReference __result;
					// The Java method returns the status as a local reference.
					__result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getResultStatus.()Lsibs/hcesdk/implementlib/services/model/ActivationResultStatusEnum;", this, null);
					// GetObject takes over that local reference and returns the matching managed
					// peer.
					return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.ActivationResultStatusEnum> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='ActivationResponse1']/method[@name='setResultStatus' and count(parameter)=1 and parameter[1][@type='lorderio.hcesdk.implementlib.services.model.ActivationResultStatusEnum']]"
			[Register ("setResultStatus", "(Lsibs/hcesdk/implementlib/services/model/ActivationResultStatusEnum;)V", "GetSetResultStatus_Lsibs_hcesdk_implementlib_services_model_ActivationResultStatusEnum_Handler")]
			set {
				const string __id = "setResultStatus.(Lsibs/hcesdk/implementlib/services/model/ActivationResultStatusEnum;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null becomes IntPtr.Zero, which Java sees as null; otherwise the peer's
					// existing handle is passed as is.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the status peer alive until the Java call returns, so its handle stays
					// valid during the call.
					GC.KeepAlive (value);
				}
			}
		}

	}
}
