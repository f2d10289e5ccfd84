/*
 * Exposes a Java response object to managed code as a peer wrapper with two object-valued
 * properties, ErrorData (an ErrorObject) and ResultStatus (a CommonErrorStatusEnum). Managed reads
 * and writes call the Java getters and setters through the static _members table by
 * name-and-signature key, passing wrapper handles directly. Java calls into managed overrides
 * arrive through the n_ callbacks. The runtime gets these from the handler methods named in the
 * Register attributes, and each callback finds the managed peer and forwards to the virtual
 * property.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;


namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ConfirmAuthenticationResponse1']"
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/implementation/services/model/ConfirmAuthenticationResponse1", DoNotGenerateAcw=true)]
	public partial class ConfirmAuthenticationResponse1 : global::Java.Lang.Object {

		/// <summary>
		/// Class handle from _members, shared with ThresholdClass so both report the same Java
		/// class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets the base Java.Lang.Object resolve method IDs against this class's peer members.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Managed type paired with the Java class in _members.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this peer owns the passed
		/// reference. The callbacks' GetObject calls depend on it to build wrappers.
		/// </summary>
		protected ConfirmAuthenticationResponse1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Delegate for the getErrorData callback, built the first time the runtime asks for it and
		/// reused afterwards.
		/// </summary>
		static System.Delegate? cb_getErrorData;
	#pragma warning disable 0169
		static Delegate GetGetErrorDataHandler ()
		{
			if (cb_getErrorData == null)
				cb_getErrorData = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetErrorData));
			return cb_getErrorData;
		}

		/// <summary>
		/// Finds the managed peer without taking over native__this and reads the virtual ErrorData.
		/// It returns a new local reference to that object's Java side, or a null reference when
		/// ErrorData is null.
		/// </summary>
		static IntPtr n_GetErrorData (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ConfirmAuthenticationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ErrorData);
		}
	#pragma warning restore 0169

		static System.Delegate? cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_;
	#pragma warning disable 0169
		/// <summary>
		/// Handler named on the ErrorData setter; the PPL_V delegate shape takes one object
		/// reference and returns nothing.
		/// </summary>
		static Delegate GetSetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_Handler ()
		{
			if (cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_ == null)
				cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_));
			return cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_;
		}

		/// <summary>
		/// Wraps the incoming reference as an ErrorObject peer without taking ownership, since the
		/// Java caller still holds it, then assigns it through the virtual setter.
		/// </summary>
		static void n_SetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ConfirmAuthenticationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ErrorObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ErrorData = p0;
		}
	#pragma warning restore 0169

		static System.Delegate? cb_getResultStatus;
	#pragma warning disable 0169
		static Delegate GetGetResultStatusHandler ()
		{
			if (cb_getResultStatus == null)
				cb_getResultStatus = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetResultStatus));
			return cb_getResultStatus;
		}

		/// <summary>
		/// Same pattern for ResultStatus: the status object's Java reference goes back as a new
		/// local handle.
		/// </summary>
		static IntPtr n_GetResultStatus (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ConfirmAuthenticationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ResultStatus);
		}
	#pragma warning restore 0169

		static System.Delegate? cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_;
	#pragma warning disable 0169
		static Delegate GetSetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_Handler ()
		{
			if (cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_ == null)
				cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_));
			return cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_;
		}

		/// <summary>
		/// Wraps the argument as a CommonErrorStatusEnum peer, leaving ownership with Java, and
		/// assigns ResultStatus.
		/// </summary>
		static void n_SetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ConfirmAuthenticationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ResultStatus = p0;
		}
	#pragma warning restore 0169

		/// <summary>
		/// One peer members table per class, built once; every call below resolves its Java class
		/// and method IDs through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/implementation/services/model/ConfirmAuthenticationResponse1", typeof (ConfirmAuthenticationResponse1));

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ConfirmAuthenticationResponse1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set during base construction means a Java object exists for this
			// peer, so no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creates the Java object with the no-argument constructor, binds its local
				// reference as this peer's handle, then finishes construction.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ConfirmAuthenticationResponse1']/method[@name='getErrorData' and count(parameter)=0]"
		public virtual unsafe global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ErrorObject? ErrorData {
			[Register ("getErrorData", "()Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;", "GetGetErrorDataHandler")]
			get {
				try {
					// Calls getErrorData virtually and wraps the result as an ErrorObject, taking
					// over the returned local reference; a null result gives null.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getErrorData.()Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;", this, null);
					return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ErrorObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setErrorData", "(Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;)V", "GetSetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_Handler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the wrapper's own handle, or a zero handle for null so Java receives
					// null; no temporary reference is made, so none is deleted.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setErrorData.(Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;)V", this, __args);
				} finally {
					// Keeps value reachable until the Java call returns, so its handle stays valid
					// during setErrorData.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ConfirmAuthenticationResponse1']/method[@name='getResultStatus' and count(parameter)=0]"
		public virtual unsafe global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum? ResultStatus {
			[Register ("getResultStatus", "()Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;", "GetGetResultStatusHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getResultStatus.()Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;", this, null);
					// Same wrapping as the ErrorData getter, producing a CommonErrorStatusEnum
					// peer that owns the returned local reference.
					return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setResultStatus", "(Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;)V", "GetSetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_Handler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Unlike ErrorData, the handle is reached through a cast to Java.Lang.Object;
					// null is still sent as a zero handle.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setResultStatus.(Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;)V", this, __args);
				} finally {
					// Holds value alive through setResultStatus for the same reason as in the
					// ErrorData setter.
					global::System.GC.KeepAlive (value);
				}
			}
		}

	}
}
