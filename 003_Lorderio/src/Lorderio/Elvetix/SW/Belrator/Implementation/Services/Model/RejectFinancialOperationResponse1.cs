/*
 * Wraps a Java RejectFinancialOperationResponse1 object so managed code can reach its error
 * object, operation code, result status and encrypted PIN digest over JNI. The digest can be read
 * in two ways: directly through the Java field encryptedPinDigest, or through the Java
 * getEncryptedPinDigest and setEncryptedPinDigest methods. All member lookups go through the
 * shared static _members table by "name.signature" strings. Each Java method also has a static n_
 * callback with a lazily built delegate, so Java can reach managed overrides. Object values cross
 * by handle and are kept alive with GC.KeepAlive during the call. Byte arrays are copied into new
 * Java arrays and copied back after the call, so in-place changes are seen on both sides.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='RejectFinancialOperationResponse1']"
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/implementation/services/model/RejectFinancialOperationResponse1", DoNotGenerateAcw=true)]
	public class RejectFinancialOperationResponse1 : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='RejectFinancialOperationResponse1']/field[@name='encryptedPinDigest']"
		[Register ("encryptedPinDigest")]
		protected global::System.Collections.Generic.IList<byte> EncryptedPinDigest {
			// Reads the Java field directly, with "[B" as its byte-array type, without calling
			// getEncryptedPinDigest. The returned list takes over the local array reference.
			// _members is declared below but, being static, is set before any instance member
			// runs.
			get {
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle (_members.InstanceFields.GetObjectValue ("encryptedPinDigest.[B", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Builds a new local Java array from the list, stores it in the field, and deletes
				// the local reference in finally. The field keeps its own reference, so the stored
				// array stays reachable from Java.
				IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("encryptedPinDigest.[B", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Member table for this Java class. The field, the methods and the constructor are all
		/// looked up in it by "name.signature" strings, which must match the Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/implementation/services/model/RejectFinancialOperationResponse1", typeof (RejectFinancialOperationResponse1));

		/// <summary>
		/// JNI handle of the Java class itself. It is the same value ThresholdClass returns.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object this type's member table, so its JNI calls resolve
		/// against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the runtime tell an instance of exactly this type
		/// from a managed subclass.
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
		/// Wraps an existing Java object. transfer decides whether this wrapper takes over
		/// javaReference.
		/// </summary>
		protected RejectFinancialOperationResponse1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='RejectFinancialOperationResponse1']/constructor[@name='RejectFinancialOperationResponse1' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RejectFinancialOperationResponse1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means the Java object exists, for example when Java created it
			// first, so no second instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Runs the Java no-argument constructor. GetType() lets a managed subclass be
				// created as its own type.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// This wrapper takes over the returned local reference, so it is not deleted here.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for Java calls to getErrorData on a managed subclass. It stays null until the
		/// handler below first runs.
		/// </summary>
		static Delegate cb_getErrorData;
#pragma warning restore 0169
		/// <summary>
		/// Named in the Register attribute on the ErrorData getter. It builds the delegate once and
		/// then reuses it.
		/// </summary>
		static Delegate GetGetErrorDataHandler ()
		{
			if (cb_getErrorData == null)
				cb_getErrorData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetErrorData);
			return cb_getErrorData;
		}

		/// <summary>
		/// Entry from Java: reads the virtual ErrorData property and hands Java a new local
		/// reference to that object's Java peer.
		/// </summary>
		static IntPtr n_GetErrorData (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RejectFinancialOperationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ErrorData);
		}
#pragma warning disable 0169
		static Delegate cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_;
#pragma warning restore 0169
		static Delegate GetSetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_Handler ()
		{
			if (cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_ == null)
				cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_);
			return cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_;
		}

		static void n_SetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RejectFinancialOperationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Finds or creates the managed wrapper for Java's ErrorObject argument without taking
			// over Java's reference, then assigns it through the virtual setter.
			var value = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ErrorObject> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.ErrorData = value;
		}

		/// <summary>
		/// The value is stored on the Java side. GetObject reuses a managed wrapper it already
		/// knows for the same Java object, so repeated reads may return the same wrapper.
		/// </summary>
		public virtual unsafe global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ErrorObject ErrorData {
			[Register ("getErrorData", "()Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;", "GetGetErrorDataHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getErrorData.()Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;", this, null);
					// TransferLocalRef hands the local reference from the Java call over to
					// GetObject.
					return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ErrorObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setErrorData", "(Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;)V", "GetSetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_Handler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent as a zero handle, which Java receives as null.
					// Otherwise only the raw handle of value is placed on the argument list.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setErrorData.(Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;)V", this, __args);
				} finally {
					// Because only the raw handle is passed, KeepAlive stops value from being
					// collected, and its Java reference dropped, before the Java call returns.
					GC.KeepAlive (value);
				}
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// OperationCode uses the same string pattern as in the request class, against
		/// getOperationCode and setOperationCode.
		/// </summary>
		static Delegate cb_getOperationCode;
#pragma warning restore 0169
		static Delegate GetGetOperationCodeHandler ()
		{
			if (cb_getOperationCode == null)
				cb_getOperationCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOperationCode);
			return cb_getOperationCode;
		}

		static IntPtr n_GetOperationCode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RejectFinancialOperationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed OperationCode value to Java as a new Java string.
			return JNIEnv.NewString (__this.OperationCode);
		}
#pragma warning disable 0169
		static Delegate cb_setOperationCode_Ljava_lang_String_;
#pragma warning restore 0169
		static Delegate GetSetOperationCode_Ljava_lang_String_Handler ()
		{
			if (cb_setOperationCode_Ljava_lang_String_ == null)
				cb_setOperationCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOperationCode_Ljava_lang_String_);
			return cb_setOperationCode_Ljava_lang_String_;
		}

		static void n_SetOperationCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RejectFinancialOperationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.OperationCode = value;
		}

		public virtual unsafe string OperationCode {
			[Register ("getOperationCode", "()Ljava/lang/String;", "GetGetOperationCodeHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getOperationCode.()Ljava/lang/String;", this, null);
					// GetString copies the Java text and releases the local reference it was
					// given.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setOperationCode", "(Ljava/lang/String;)V", "GetSetOperationCode_Ljava_lang_String_Handler")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setOperationCode.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Released in finally so the local string reference is freed even if the Java
					// setter throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// ResultStatus follows the ErrorData pattern. CommonErrorStatusEnum is cast to
		/// Java.Lang.Object in the setter, so it crosses as a Java object handle, not as a C# enum
		/// value.
		/// </summary>
		static Delegate cb_getResultStatus;
#pragma warning restore 0169
		static Delegate GetGetResultStatusHandler ()
		{
			if (cb_getResultStatus == null)
				cb_getResultStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetResultStatus);
			return cb_getResultStatus;
		}

		static IntPtr n_GetResultStatus (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RejectFinancialOperationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the status object's Java peer, read through the
			// virtual property.
			return JNIEnv.ToLocalJniHandle (__this.ResultStatus);
		}
#pragma warning disable 0169
		static Delegate cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_;
#pragma warning restore 0169
		static Delegate GetSetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_Handler ()
		{
			if (cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_ == null)
				cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_);
			return cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_;
		}

		static void n_SetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RejectFinancialOperationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps Java's status argument without taking over its reference, then stores it
			// through the virtual setter.
			var value = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.ResultStatus = value;
		}

		public virtual unsafe global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum ResultStatus {
			[Register ("getResultStatus", "()Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;", "GetGetResultStatusHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getResultStatus.()Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;", this, null);
					return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setResultStatus", "(Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;)V", "GetSetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_Handler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null status is sent to Java as a zero handle.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setResultStatus.(Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;)V", this, __args);
				} finally {
					// Keeps value alive until the Java call has returned, since only its raw
					// handle was passed.
					GC.KeepAlive (value);
				}
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// Delegate for Java calls to getEncryptedPinDigest on a managed subclass. It is created on
		/// first request.
		/// </summary>
		static Delegate cb_getEncryptedPinDigest;
#pragma warning restore 0169
		static Delegate GetGetEncryptedPinDigestHandler ()
		{
			if (cb_getEncryptedPinDigest == null)
				cb_getEncryptedPinDigest = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEncryptedPinDigest);
			return cb_getEncryptedPinDigest;
		}

		static IntPtr n_GetEncryptedPinDigest (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RejectFinancialOperationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual managed method, then copies the managed bytes into a new Java
			// array that is returned to Java.
			return JNIEnv.NewArray (__this.GetEncryptedPinDigest ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='RejectFinancialOperationResponse1']/method[@name='getEncryptedPinDigest' and count(parameter)=0]"
		[Register ("getEncryptedPinDigest", "()[B", "GetGetEncryptedPinDigestHandler")]
		public virtual unsafe byte[] GetEncryptedPinDigest ()
		{
			// Calls Java getEncryptedPinDigest and copies the returned Java array into a new
			// managed byte[], releasing the local reference. Edits to the result change only this
			// copy, so they reach Java only through SetEncryptedPinDigest.
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getEncryptedPinDigest.()[B", this, null);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for Java calls to setEncryptedPinDigest on a managed subclass. It stays null
		/// until first requested.
		/// </summary>
		static Delegate cb_setEncryptedPinDigest_arrayB;
#pragma warning restore 0169
		static Delegate GetSetEncryptedPinDigest_arrayBHandler ()
		{
			if (cb_setEncryptedPinDigest_arrayB == null)
				cb_setEncryptedPinDigest_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetEncryptedPinDigest_arrayB);
			return cb_setEncryptedPinDigest_arrayB;
		}

		static void n_SetEncryptedPinDigest_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RejectFinancialOperationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies Java's array into a managed byte[] while Java keeps its reference.
			var p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetEncryptedPinDigest (p0);
			// Copies the managed bytes back into Java's array, so edits made by a managed override
			// reach the Java caller. For example, if Java passes {1,2} and the override sets p0[0]
			// = 7, Java's array becomes {7,2}. The copy is skipped when Java passed null.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='RejectFinancialOperationResponse1']/method[@name='setEncryptedPinDigest' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setEncryptedPinDigest", "([B)V", "GetSetEncryptedPinDigest_arrayBHandler")]
		public virtual unsafe void SetEncryptedPinDigest (byte[] p0)
		{
			// Copies p0 into a new local Java array, which becomes the single argument of the Java
			// setter.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setEncryptedPinDigest.([B)V", this, __args);
			} finally {
				// When p0 is null, nothing is copied back or deleted here.
				if (p0 != null) {
					// Copies the Java array back into p0, so in-place changes made by the Java
					// setter show up in the caller's array. For example, if p0 is {1,2,3} and Java
					// sets element 0 to 9, p0 becomes {9,2,3}.
					JNIEnv.CopyArray (native_p0, p0);
					// Drops only this local reference. If the Java setter kept the array, it still
					// holds its own reference.
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps p0 reachable until the call and the copy back are finished.
				GC.KeepAlive (p0);
			}
		}
	}
}
