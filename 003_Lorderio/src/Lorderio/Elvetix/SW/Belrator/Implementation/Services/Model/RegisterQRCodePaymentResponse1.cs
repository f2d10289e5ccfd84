/*
 * Wraps a Java class for .NET for Android so managed code can read and write its error object,
 * result status and encrypted byte digest, and so Java calls can reach managed overrides of those
 * accessors. Every accessor goes through the shared static _members descriptor, which finds Java
 * methods and fields by "name.signature" strings and invokes them on the Java peer held in Handle.
 * Each Java-to-managed path pairs a lazily cached static delegate with an n_ callback that finds
 * the managed peer and forwards the call. The constructor must attach the Java instance before any
 * accessor runs, because every accessor acts on that handle.
 */
using System;
using Android.Runtime;
using System.Collections.Generic;
using Java.Interop;

namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model {


	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='RegisterQRCodePaymentResponse1']"
	[Register ("lorderio/elvetix/sw/belrator/implementation/services/model/RegisterQRCodePaymentResponse1", DoNotGenerateAcw=true)]
	public class RegisterQRCodePaymentResponse1 : global::Java.Lang.Object {

		/// <summary>
		/// Cache for the delegate that the matching Get...Handler method builds on first request
		/// and then reuses.
		/// </summary>
		static Delegate cb_getErrorData;
		static Delegate cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_;
		static Delegate cb_getResultStatus;
		static Delegate cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_;
		static Delegate cb_getEncryptedPinDigest;
		static Delegate cb_setEncryptedPinDigest_arrayB;

		/// <summary>
		/// Reads and writes the Java field encryptedPinDigest directly through
		/// _members.InstanceFields, bypassing getEncryptedPinDigest, setEncryptedPinDigest and any
		/// Java override of them. The key is the field name joined to its JNI type [B, a byte
		/// array.
		/// </summary>
		[Register ("encryptedPinDigest")]
		protected IList<byte> EncryptedPinDigest {
			get {
				// The field value comes back as a local reference, and JavaArray takes it over
				// because of TransferLocalRef.
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle (_members.InstanceFields.GetObjectValue ("encryptedPinDigest.[B", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Builds a new Java byte array from the list. Its local reference is deleted in
				// finally whether or not SetValue throws.
				var __encodedValue = JavaArray<byte>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("encryptedPinDigest.[B", this, new JniObjectReference (__encodedValue));
				} finally {
					JNIEnv.DeleteLocalRef (__encodedValue);
				}
			}
		}

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Used to wrap a Java object that already exists; transfer states whether the wrapper
		/// takes over javaReference or only borrows it.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Providing 'jniType' to base constructor prevents the trimmer from removing this constructor.")]
		protected RegisterQRCodePaymentResponse1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:UnrecognizedReflectionPattern", Justification = "Trimmer can't guarantee existence of class constructor, but it must exist in this case.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Provided 'jniType' to base constructor is non-trivial.")]
		[Register (".ctor", "()V", "")]
		public unsafe RegisterQRCodePaymentResponse1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor receives IntPtr.Zero, so Handle is normally still zero here.
			// When a peer is already attached, no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() lets a managed subclass get a Java object of its own
				// registered type. SetHandle must attach the reference before FinishCreateInstance
				// runs the Java no-argument constructor on it.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Returns the delegate named in the Register attribute on the ErrorData getter, wrapping
		/// n_GetErrorData with JNINativeWrapper.CreateDelegate on the first call.
		/// </summary>
		static Delegate GetGetErrorDataHandler ()
		{
			if (cb_getErrorData == null)
				cb_getErrorData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetErrorData);
			return cb_getErrorData;
		}

		/// <summary>
		/// Runs when a Java call to getErrorData reaches a managed override. native__this is
		/// borrowed from JNI, hence DoNotTransfer. The returned value is a new local reference for
		/// the Java caller.
		/// </summary>
		static IntPtr n_GetErrorData (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterQRCodePaymentResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ErrorData);
		}

		static Delegate GetSetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_Handler ()
		{
			if (cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_ == null)
				cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_);
			return cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_;
		}

		/// <summary>
		/// Both the target and the argument are borrowed JNI references, so they are wrapped
		/// without taking ownership before the managed setter runs.
		/// </summary>
		static void n_SetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterQRCodePaymentResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ErrorObject> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ErrorData = p0;
		}

		/// <summary>
		/// Both accessors invoke getErrorData and setErrorData virtually, so a Java subclass
		/// override runs instead of the base Java method.
		/// </summary>
		public unsafe virtual global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ErrorObject ErrorData {
			[Register ("getErrorData", "()Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;", "GetGetErrorDataHandler")]
			get  {
				const string __id = "getErrorData.()Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ErrorObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setErrorData", "(Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;)V", "GetSetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_Handler")]
			set  {
				const string __id = "setErrorData.(Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is passed as IntPtr.Zero, which Java receives as null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the managed wrapper reachable until the Java call returns, so
					// collection cannot release its handle while JNI is still using it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate GetGetResultStatusHandler ()
		{
			if (cb_getResultStatus == null)
				cb_getResultStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetResultStatus);
			return cb_getResultStatus;
		}

		static IntPtr n_GetResultStatus (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterQRCodePaymentResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ResultStatus);
		}

		static Delegate GetSetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_Handler ()
		{
			if (cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_ == null)
				cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_);
			return cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_;
		}

		/// <summary>
		/// Wraps the borrowed CommonErrorStatusEnum argument and forwards it to the virtual
		/// ResultStatus setter.
		/// </summary>
		static void n_SetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterQRCodePaymentResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ResultStatus = p0;
		}

		/// <summary>
		/// Works like ErrorData. The status is a Java object reference, not a managed enum value,
		/// so it is wrapped through GetObject on read and passed by handle on write.
		/// </summary>
		public unsafe virtual global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum ResultStatus {
			[Register ("getResultStatus", "()Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;", "GetGetResultStatusHandler")]
			get  {
				const string __id = "getResultStatus.()Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setResultStatus", "(Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;)V", "GetSetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_Handler")]
			set  {
				const string __id = "setResultStatus.(Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate GetGetEncryptedPinDigestHandler ()
		{
			if (cb_getEncryptedPinDigest == null)
				cb_getEncryptedPinDigest = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEncryptedPinDigest);
			return cb_getEncryptedPinDigest;
		}

		/// <summary>
		/// JNIEnv.NewArray turns the managed byte[] from GetEncryptedPinDigest into a new Java byte
		/// array for the Java caller.
		/// </summary>
		static IntPtr n_GetEncryptedPinDigest (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterQRCodePaymentResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetEncryptedPinDigest ());
		}

		/// <summary>
		/// Calls the Java getter virtually. JNIEnv.GetArray builds a managed byte[] from the
		/// returned array and takes over its local reference.
		/// </summary>
		[Register ("getEncryptedPinDigest", "()[B", "GetGetEncryptedPinDigestHandler")]
		public virtual unsafe byte[] GetEncryptedPinDigest ()
		{
			const string __id = "getEncryptedPinDigest.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate GetSetEncryptedPinDigest_arrayBHandler ()
		{
			if (cb_setEncryptedPinDigest_arrayB == null)
				cb_setEncryptedPinDigest_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEncryptedPinDigest_arrayB);
			return cb_setEncryptedPinDigest_arrayB;
		}

		/// <summary>
		/// After the managed setter runs, CopyArray writes p0 back into the Java array, so byte
		/// changes made by managed code are visible to the Java caller. A null argument skips the
		/// copy.
		/// </summary>
		static void n_SetEncryptedPinDigest_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterQRCodePaymentResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetEncryptedPinDigest (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}


		/// <summary>
		/// NewArray copies p0 into a new Java array, and afterwards CopyArray copies that array
		/// back into p0 so Java-side edits reach the caller. For example, p0 = {1, 2, 3} passes a
		/// three-element Java array, its contents after the call overwrite p0, and the reference is
		/// deleted. When p0 is null there is no copy or delete.
		/// </summary>
		[Register ("setEncryptedPinDigest", "([B)V", "GetSetEncryptedPinDigest_arrayBHandler")]
		public virtual unsafe void SetEncryptedPinDigest (byte[]? p0)
		{
			const string __id = "setEncryptedPinDigest.([B)V";
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Shared descriptor tying the JNI class name to this managed type. Every accessor resolves
		/// its Java member through it, and class_ref, JniPeerMembers and ThresholdClass all read
		/// from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/implementation/services/model/RegisterQRCodePaymentResponse1", typeof (RegisterQRCodePaymentResponse1));
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this class's own Java class and managed type to
		/// the Java.Lang.Object base.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}
