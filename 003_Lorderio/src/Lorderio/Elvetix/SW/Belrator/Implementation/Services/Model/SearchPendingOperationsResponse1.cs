/*
 * Exposes a Java response object to managed code as a peer whose property reads and writes all
 * cross JNI into the Java instance, so the managed object stores none of the values itself.
 * Managed callers use ErrorData, ResultStatus, PedingOperationList and the digest get/set methods.
 * Each one looks up its Java member by a "name.signature" string in the shared static _members
 * table, then converts the returned handle into a managed object. The static n_* callbacks run the
 * other way: when Java calls a registered method, they find the managed peer and forward to the
 * virtual member, so a managed subclass override answers. The Get*Handler methods build and cache
 * those callback delegates on first use, and the protected EncryptedPinDigest property reads and
 * writes the Java field directly rather than through its getter and setter.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SearchPendingOperationsResponse1']"
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/implementation/services/model/SearchPendingOperationsResponse1", DoNotGenerateAcw=true)]
	public class SearchPendingOperationsResponse1 : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SearchPendingOperationsResponse1']/field[@name='encryptedPinDigest']"
		[Register ("encryptedPinDigest")]
		protected global::System.Collections.Generic.IList<byte> EncryptedPinDigest {
			// Fetches the field's current array reference and hands it to JavaArray<byte> as an
			// IList<byte>; TransferLocalRef passes ownership of the local reference to the
			// wrapper, so it is not deleted here.
			get {
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle (_members.InstanceFields.GetObjectValue ("encryptedPinDigest.[B", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// ToLocalJniHandle makes a temporary local reference for the array; the finally
				// deletes it once SetValue has stored the field, so no local reference is left
				// behind even when SetValue throws.
				global::System.IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("encryptedPinDigest.[B", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Handle of the Java class this peer is bound to, read from _members rather than looked up
		/// again.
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
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type form this level of the hierarchy; the runtime compares against them when
		/// choosing between virtual and non-virtual calls.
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
		/// Activation constructor: wraps a Java instance that already exists, and transfer says
		/// whether the peer adopts the handle or only refers to it.
		/// </summary>
		protected SearchPendingOperationsResponse1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SearchPendingOperationsResponse1']/constructor[@name='SearchPendingOperationsResponse1' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SearchPendingOperationsResponse1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached (for example during
			// activation from Java), so creating a second one would orphan it.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creation is split in two so that SetHandle binds the new Java object to this
				// peer before FinishCreateInstance runs the ()V constructor; the runtime type of
				// this is passed so a managed subclass is created as its own Java class.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object)this).GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Holds the callback delegate for getErrorData; it stays null until the first request for
		/// it.
		/// </summary>
		static Delegate cb_getErrorData;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third Register argument on the getter; the runtime asks for it when wiring
		/// Java's getErrorData to a managed override.
		/// </summary>
		static Delegate GetGetErrorDataHandler ()
		{
			// Lazy creation without a lock: two threads can both build a delegate, the last
			// assignment wins, and both wrap the same n_GetErrorData.
			if (cb_getErrorData == null)
				cb_getErrorData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetErrorData);
			return cb_getErrorData;
		}

		static IntPtr n_GetErrorData (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the calling Java frame; the peer must
			// not delete it.
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SearchPendingOperationsResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SearchPendingOperationsResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result goes back to Java as a new local reference, which the JNI caller then
			// owns.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ErrorData);
		}
#pragma warning restore 0169

		static Delegate cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_;
#pragma warning disable 0169
		static Delegate GetSetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_Handler ()
		{
			if (cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_ == null)
				cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_);
			return cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_;
		}

		static void n_SetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SearchPendingOperationsResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SearchPendingOperationsResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument reference also belongs to the Java caller, so it is wrapped without
			// taking ownership.
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ErrorObject p0 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ErrorObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ErrorData = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls getErrorData virtually on the Java object, so any Java override answers; the
		/// returned local reference is adopted by GetObject, and a null result becomes null.
		/// </summary>
		public virtual unsafe global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ErrorObject ErrorData {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SearchPendingOperationsResponse1']/method[@name='getErrorData' and count(parameter)=0]"
			[Register ("getErrorData", "()Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;", "GetGetErrorDataHandler")]
			get {
				try {
					JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getErrorData.()Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;", this, null);
					return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ErrorObject> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SearchPendingOperationsResponse1']/method[@name='setErrorData' and count(parameter)=1 and parameter[1][@type='lorderio.elvetix.sw.belrator.implementation.services.model.ErrorObject']]"
			[Register ("setErrorData", "(Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;)V", "GetSetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_Handler")]
			set {
				const string __id = "setErrorData.(Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent as a zero handle, which Java receives as null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// KeepAlive keeps value reachable until the Java call returns, so its peer
					// cannot be collected while Java is still using the raw handle taken from it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate cb_getPedingOperationList;
#pragma warning disable 0169
		static Delegate GetGetPedingOperationListHandler ()
		{
			if (cb_getPedingOperationList == null)
				cb_getPedingOperationList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPedingOperationList);
			return cb_getPedingOperationList;
		}

		static IntPtr n_GetPedingOperationList (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SearchPendingOperationsResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SearchPendingOperationsResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaList converts the managed list into a Java list reference that is handed back to
			// the Java caller.
			return global::Android.Runtime.JavaList<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.PendingOperationObject>.ToLocalJniHandle (__this.PedingOperationList);
		}
#pragma warning restore 0169

		/// <summary>
		/// Has no setter on the managed side; each read calls getPedingOperationList again and
		/// wraps the java.util.List it returns, taking over the local reference.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.PendingOperationObject> PedingOperationList {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SearchPendingOperationsResponse1']/method[@name='getPedingOperationList' and count(parameter)=0]"
			[Register ("getPedingOperationList", "()Ljava/util/List;", "GetGetPedingOperationListHandler")]
			get {
				try {
					JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPedingOperationList.()Ljava/util/List;", this, null);
					return global::Android.Runtime.JavaList<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.PendingOperationObject>.FromJniHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getResultStatus;
#pragma warning disable 0169
		static Delegate GetGetResultStatusHandler ()
		{
			if (cb_getResultStatus == null)
				cb_getResultStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetResultStatus);
			return cb_getResultStatus;
		}

		static IntPtr n_GetResultStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SearchPendingOperationsResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SearchPendingOperationsResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Enum constants cross as ordinary object references, so the same handle conversion as
			// ErrorData applies.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ResultStatus);
		}
#pragma warning restore 0169

		static Delegate cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_;
#pragma warning disable 0169
		static Delegate GetSetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_Handler ()
		{
			if (cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_ == null)
				cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_);
			return cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_;
		}

		static void n_SetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SearchPendingOperationsResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SearchPendingOperationsResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum p0 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ResultStatus = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads and writes the Java enum value in the same way as ErrorData: a null reference from
		/// Java comes back as null, and a null value is sent as a zero handle.
		/// </summary>
		public virtual unsafe global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum ResultStatus {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SearchPendingOperationsResponse1']/method[@name='getResultStatus' and count(parameter)=0]"
			[Register ("getResultStatus", "()Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;", "GetGetResultStatusHandler")]
			get {
				try {
					JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getResultStatus.()Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;", this, null);
					return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SearchPendingOperationsResponse1']/method[@name='setResultStatus' and count(parameter)=1 and parameter[1][@type='lorderio.elvetix.sw.belrator.implementation.services.model.CommonErrorStatusEnum']]"
			[Register ("setResultStatus", "(Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;)V", "GetSetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_Handler")]
			set {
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

		static Delegate cb_getEncryptedPinDigest;
#pragma warning disable 0169
		static Delegate GetGetEncryptedPinDigestHandler ()
		{
			if (cb_getEncryptedPinDigest == null)
				cb_getEncryptedPinDigest = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEncryptedPinDigest);
			return cb_getEncryptedPinDigest;
		}

		static IntPtr n_GetEncryptedPinDigest (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SearchPendingOperationsResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SearchPendingOperationsResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray copies the managed byte[] from GetEncryptedPinDigest into a new Java array
			// and returns its handle to the caller.
			return global::Android.Runtime.JNIEnv.NewArray (__this.GetEncryptedPinDigest ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SearchPendingOperationsResponse1']/method[@name='getEncryptedPinDigest' and count(parameter)=0]"
		[Register ("getEncryptedPinDigest", "()[B", "GetGetEncryptedPinDigestHandler")]
		public virtual unsafe byte[] GetEncryptedPinDigest ()
		{
			try {
				// GetArray copies the Java byte[] into a new managed byte[]; after the copy,
				// changes to one array are not seen in the other.
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getEncryptedPinDigest.()[B", this, null);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate cb_setEncryptedPinDigest_arrayB;
#pragma warning disable 0169
		static Delegate GetSetEncryptedPinDigest_arrayBHandler ()
		{
			if (cb_setEncryptedPinDigest_arrayB == null)
				cb_setEncryptedPinDigest_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetEncryptedPinDigest_arrayB);
			return cb_setEncryptedPinDigest_arrayB;
		}

		static void n_SetEncryptedPinDigest_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SearchPendingOperationsResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SearchPendingOperationsResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// p0 is a managed copy of the caller's Java array, read without taking the reference,
			// because the caller owns it.
			byte[] p0 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetEncryptedPinDigest (p0);
			// After the managed setter runs, any in-place edits to the copy are written back into
			// the Java array, so both sides end with the same bytes; a null array has nothing to
			// copy.
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SearchPendingOperationsResponse1']/method[@name='setEncryptedPinDigest' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setEncryptedPinDigest", "([B)V", "GetSetEncryptedPinDigest_arrayBHandler")]
		public virtual unsafe void SetEncryptedPinDigest (byte[] p0)
		{
			// NewArray makes a Java copy of p0 for the call.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setEncryptedPinDigest.([B)V", this, __args);
			} finally {
				// After the call, CopyArray pulls back any changes the Java setter made to its
				// array before the local reference is freed; the code treats a null p0 as having
				// no array to copy back or delete.
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Per-class member table keyed by the Java class name; every field, method and constructor
		/// access above resolves through it and reuses the IDs it has already looked up.
		/// </summary>
		static readonly JniPeerMembers _members =
			new XAPeerMembers ("lorderio/elvetix/sw/belrator/implementation/services/model/SearchPendingOperationsResponse1", typeof (SearchPendingOperationsResponse1));
	}
}
