/*
 * Wraps a Java response object with three object-valued properties (an error object, a file object
 * and a result status), so managed code can read and write them through JNI. Each accessor calls
 * the matching Java method by signature. Returned Java references are turned into managed peers
 * with GetObject, and managed values are passed to Java as their handles, with null sent as a zero
 * handle. The static n_ callbacks serve Java calls on managed subclasses that override an
 * accessor. They find the managed peer and value and then call the property. The constructor,
 * threshold and peer-member plumbing matches the request wrapper.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model {
/// <summary>
/// No Java wrapper class is generated here, so the type maps onto an existing Java class with this
/// name.
/// </summary>
[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/implementation/services/model/GetVALMELIXFileResponse1", DoNotGenerateAcw=true)]
	public class GetVALMELIXFileResponse1 : global::Java.Lang.Object {

		/// <summary>
		/// Shared cache of JNI class and method lookups that every accessor and the constructor use
		/// to reach the Java methods.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/implementation/services/model/GetVALMELIXFileResponse1", typeof (GetVALMELIXFileResponse1));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The invoke helpers compare the runtime type with ThresholdType to decide between virtual
		/// and non-virtual JNI calls, which keeps a managed override that calls base from recursing
		/// into itself.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Activation constructor the runtime uses to wrap an existing Java instance, with transfer
		/// deciding ownership of the given reference.
		/// </summary>
		protected GetVALMELIXFileResponse1 (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe GetVALMELIXFileResponse1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// Skips creating a Java object when this wrapper already has a handle, as when Java
			// created the instance first.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Creates the Java object, binds its handle while taking over the local reference,
				// and only then runs the Java no-argument constructor, which needs that handle.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegates built on first request and kept in static fields, so they are not
		/// collected while Java holds them.
		/// </summary>
		static Delegate cb_getErrorData;
		static Delegate cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the ErrorData getter's Register attribute, used when the runtime
		/// registers a managed subclass that overrides ErrorData.
		/// </summary>
		static Delegate GetGetErrorDataHandler ()
		{
			if (cb_getErrorData == null)
				cb_getErrorData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetErrorData);
			return cb_getErrorData;
		}

		static IntPtr n_GetErrorData (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.GetVALMELIXFileResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.GetVALMELIXFileResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle hands Java a new local reference to the value's Java object, or a
			// zero handle when ErrorData is null.
			return JNIEnv.ToLocalJniHandle (__this.ErrorData);
		}

		static Delegate GetSetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_Handler ()
		{
			if (cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_ == null)
				cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_);
			return cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_;
		}

		static void n_SetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.GetVALMELIXFileResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.GetVALMELIXFileResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is wrapped without taking Java's reference, reusing a registered
			// managed peer when one exists.
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ErrorObject p0 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ErrorObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ErrorData = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// ErrorData, ValmelixFile and ResultStatus all follow the same get/set scheme. Only the Java
		/// type in the signature differs.
		/// </summary>
		public virtual unsafe global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ErrorObject ErrorData {
			[Register ("getErrorData", "()Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;", "GetGetErrorDataHandler")]
			get {
				const string __id = "getErrorData.()Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;";
				try {
					// The Java getter returns a local reference that GetObject takes over and
					// wraps, giving null when the handle is zero.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ErrorObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setErrorData", "(Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;)V", "GetSetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_Handler")]
			set {
				const string __id = "setErrorData.(Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null becomes IntPtr.Zero, which Java receives as null; otherwise the
					// existing Java handle is passed and no new reference is created.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// KeepAlive keeps value reachable until the JNI call returns, so a finalizer
					// cannot release its handle while Java is still using it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// ValmelixFile follows the same callback and accessor scheme with the file object's JNI
		/// signatures.
		/// </summary>
		static Delegate cb_getValmelixFile;
		static Delegate cb_setValmelixFile_Lsibs_elvetix_sw_belrator_implementation_services_model_ValmelixFileObject_;
#pragma warning disable 0169
		static Delegate GetGetValmelixFileHandler ()
		{
			if (cb_getValmelixFile == null)
				cb_getValmelixFile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetValmelixFile);
			return cb_getValmelixFile;
		}

		static IntPtr n_GetValmelixFile (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.GetVALMELIXFileResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.GetVALMELIXFileResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a fresh local reference to the file object, or zero for null.
			return JNIEnv.ToLocalJniHandle (__this.ValmelixFile);
		}

		static Delegate GetSetValmelixFile_Lsibs_elvetix_sw_belrator_implementation_services_model_ValmelixFileObject_Handler ()
		{
			if (cb_setValmelixFile_Lsibs_elvetix_sw_belrator_implementation_services_model_ValmelixFileObject_ == null)
				cb_setValmelixFile_Lsibs_elvetix_sw_belrator_implementation_services_model_ValmelixFileObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetValmelixFile_Lsibs_elvetix_sw_belrator_implementation_services_model_ValmelixFileObject_);
			return cb_setValmelixFile_Lsibs_elvetix_sw_belrator_implementation_services_model_ValmelixFileObject_;
		}

		static void n_SetValmelixFile_Lsibs_elvetix_sw_belrator_implementation_services_model_ValmelixFileObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.GetVALMELIXFileResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.GetVALMELIXFileResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming file object as a managed peer without taking ownership of Java's
			// reference.
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ValmelixFileObject p0 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ValmelixFileObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ValmelixFile = p0;
		}
#pragma warning restore 0169

		public virtual unsafe global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ValmelixFileObject ValmelixFile {
			[Register ("getValmelixFile", "()Lsibs/elvetix/sw/belrator/implementation/services/model/ValmelixFileObject;", "GetGetValmelixFileHandler")]
			get {
				const string __id = "getValmelixFile.()Lsibs/elvetix/sw/belrator/implementation/services/model/ValmelixFileObject;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Takes over the returned local reference and maps it to a ValmelixFileObject
					// peer, or to null for a zero handle.
					return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ValmelixFileObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setValmelixFile", "(Lsibs/elvetix/sw/belrator/implementation/services/model/ValmelixFileObject;)V", "GetSetValmelixFile_Lsibs_elvetix_sw_belrator_implementation_services_model_ValmelixFileObject_Handler")]
			set {
				const string __id = "setValmelixFile.(Lsibs/elvetix/sw/belrator/implementation/services/model/ValmelixFileObject;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the file object's handle directly, or zero for null, without creating
					// a new JNI reference.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// ResultStatus is marshalled as a Java object reference, the same way as the other two
		/// properties.
		/// </summary>
		static Delegate cb_getResultStatus;
		static Delegate cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_;
#pragma warning disable 0169
		static Delegate GetGetResultStatusHandler ()
		{
			if (cb_getResultStatus == null)
				cb_getResultStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetResultStatus);
			return cb_getResultStatus;
		}

		static IntPtr n_GetResultStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.GetVALMELIXFileResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.GetVALMELIXFileResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The status object goes back to Java as a new local reference, or zero when
			// ResultStatus is null.
			return JNIEnv.ToLocalJniHandle (__this.ResultStatus);
		}

		static Delegate GetSetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_Handler ()
		{
			if (cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_ == null)
				cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_);
			return cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_;
		}

		static void n_SetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.GetVALMELIXFileResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.GetVALMELIXFileResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum p0 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Stores the status wrapper that GetObject produced from Java's argument; the Java
			// caller still owns native_p0.
			__this.ResultStatus = p0;
		}
#pragma warning restore 0169

		public virtual unsafe global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum ResultStatus {
			[Register ("getResultStatus", "()Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;", "GetGetResultStatusHandler")]
			get {
				const string __id = "getResultStatus.()Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned status reference and takes ownership of it, so no
					// explicit DeleteLocalRef is needed here.
					return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setResultStatus", "(Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;)V", "GetSetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_Handler")]
			set {
				const string __id = "setResultStatus.(Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Holds value alive until setResultStatus has returned, because only its raw
					// handle went into the argument array.
					global::System.GC.KeepAlive (value);
				}
			}
		}

	}
}
