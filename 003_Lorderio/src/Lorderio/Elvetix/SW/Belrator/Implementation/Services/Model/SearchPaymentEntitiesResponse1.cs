/*
 * Presents a Java response object to C# as a peer that carries an error object, a result status
 * and a payment entity list. Each getter calls the matching virtual Java getter and wraps the
 * returned reference as a managed peer or list. Each setter passes the peer's existing handle to
 * the Java setter. The static _members table, shared by all instances, resolves every call by JNI
 * name and signature. The lazily cached n_ callbacks let Java reach property overrides in a
 * managed subclass, converting handles in both directions.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SearchPaymentEntitiesResponse1']"
	[global::Android.Runtime.RegisterAttribute ("lorderio/elvetix/sw/belrator/implementation/services/model/SearchPaymentEntitiesResponse1", DoNotGenerateAcw=true)]
	public class SearchPaymentEntitiesResponse1 : global::Java.Lang.Object {


	internal static IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// One lookup table per class, shared by every instance and read by class_ref, ThresholdClass,
	/// ThresholdType and JniPeerMembers. Every member call below goes through it.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/implementation/services/model/SearchPaymentEntitiesResponse1", typeof (SearchPaymentEntitiesResponse1));
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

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
	/// Used when the runtime wraps an existing Java object. The transfer argument decides whether
	/// this peer takes ownership of javaReference.
	/// </summary>
	protected SearchPaymentEntitiesResponse1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SearchPaymentEntitiesResponse1']/constructor[@name='SearchPaymentEntitiesResponse1' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SearchPaymentEntitiesResponse1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already bound, so only one Java instance ever
			// backs this peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}


	static Delegate? cb_getErrorData;
#pragma warning disable 0169
	static Delegate GetGetErrorDataHandler ()
	{
		// Created on first use and kept in a static field, so the same delegate is returned on
		// every later lookup and stays reachable while Java holds it.
		if (cb_getErrorData == null)
			cb_getErrorData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetErrorData);
		return cb_getErrorData;
	}

	static IntPtr n_GetErrorData (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SearchPaymentEntitiesResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// ToLocalJniHandle gives Java a new local reference to the Java object behind the managed
		// ErrorData value.
		return JNIEnv.ToLocalJniHandle (__this.ErrorData);
	}
#pragma warning restore 0169

	static Delegate? cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_;
#pragma warning disable 0169
	static Delegate GetSetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_Handler ()
	{
		if (cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_ == null)
			cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_);
		return cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_;
	}

	static void n_SetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SearchPaymentEntitiesResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Looks up or wraps the incoming argument as an ErrorObject peer without taking ownership
		// of the caller's reference, then assigns it through the virtual property so any override
		// runs.
		var p0 = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ErrorObject> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		__this.ErrorData = p0;
	}
#pragma warning restore 0169

	public virtual unsafe global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ErrorObject? ErrorData {
		[Register ("getErrorData", "()Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;", "GetGetErrorDataHandler")]
		get {
			try {
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getErrorData.()Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;", this, null);
			// With TransferLocalRef, GetObject owns the local reference returned by the call. It
			// reuses an existing peer for that Java object or creates a new one.
			return global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ErrorObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		[Register ("setErrorData", "(Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;)V", "GetSetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_Handler")]
		set {
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value is passed as a zero handle, which Java receives as null. Otherwise
				// the peer's own handle is passed directly, and no new reference is made.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setErrorData.(Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;)V", this, __args);
			} finally {
				// Keeps value reachable until the Java call has returned, so its peer cannot be
				// collected, and its handle freed, while Java is still using it.
				GC.KeepAlive (value);
			}
		}
	}

	static Delegate? cb_getPaymentEntityList;
#pragma warning disable 0169
	static Delegate GetGetPaymentEntityListHandler ()
	{
		if (cb_getPaymentEntityList == null)
			cb_getPaymentEntityList = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPaymentEntityList);
		return cb_getPaymentEntityList;
	}

	static IntPtr n_GetPaymentEntityList (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SearchPaymentEntitiesResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Converts the managed list into a local java.util.List reference that is returned to the
		// Java caller.
		return global::Android.Runtime.JavaList<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.PaymentEntityObject>.ToLocalJniHandle (__this.PaymentEntityList);
	}
#pragma warning restore 0169

	/// <summary>
	/// Only a getter is bound, so callers cannot assign a new list through this property.
	/// </summary>
	public virtual unsafe global::System.Collections.Generic.IList<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.PaymentEntityObject>? PaymentEntityList {
		[Register ("getPaymentEntityList", "()Ljava/util/List;", "GetGetPaymentEntityListHandler")]
		get {
			try {
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPaymentEntityList.()Ljava/util/List;", this, null);
			// Wraps the returned java.util.List as an IList of PaymentEntityObject, taking
			// ownership of the local reference.
			return global::Android.Runtime.JavaList<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.PaymentEntityObject>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

	static Delegate? cb_getResultStatus;
#pragma warning disable 0169
	static Delegate GetGetResultStatusHandler ()
	{
		if (cb_getResultStatus == null)
			cb_getResultStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetResultStatus);
		return cb_getResultStatus;
	}

	static IntPtr n_GetResultStatus (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SearchPaymentEntitiesResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Hands Java a new local reference to the Java object behind the managed ResultStatus
		// peer.
		return JNIEnv.ToLocalJniHandle (__this.ResultStatus);
	}
#pragma warning restore 0169

	static Delegate? cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_;
#pragma warning disable 0169
	static Delegate GetSetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_Handler ()
	{
		if (cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_ == null)
			cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_);
		return cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_;
	}

	static void n_SetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SearchPaymentEntitiesResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The status arrives as a Java object and is wrapped as a CommonErrorStatusEnum peer, not
		// converted into a managed enum value.
		var p0 = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum> (native_p0, JniHandleOwnership.DoNotTransfer)!;
		__this.ResultStatus = p0;
	}
#pragma warning restore 0169

	/// <summary>
	/// The status is a reference type, so null here means Java returned no status object.
	/// </summary>
	public virtual unsafe global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum? ResultStatus {
		[Register ("getResultStatus", "()Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;", "GetGetResultStatusHandler")]
		get {
			try {
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getResultStatus.()Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;", this, null);
			return global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		[Register ("setResultStatus", "(Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;)V", "GetSetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_Handler")]
		set {
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Follows the same rule as the ErrorData setter: null becomes a zero handle, and
				// otherwise the peer's existing handle is passed.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setResultStatus.(Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;)V", this, __args);
			} finally {
				// Holds the status peer alive until the Java setter has returned.
				GC.KeepAlive (value);
			}
		}
	}

	}
}
