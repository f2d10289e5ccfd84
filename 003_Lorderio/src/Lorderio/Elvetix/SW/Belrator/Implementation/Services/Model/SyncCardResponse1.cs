/*
 * Lets managed code read and write a Java object's card list, error object, result status, Ida
 * string and encrypted PIN digest bytes. Most accessors send a call through the shared static
 * _members to the matching Java method, turning JNI handles into managed values and releasing the
 * local references they create. In the other direction, each static n_ method is what Java calls
 * when a managed subclass overrides a registered method, and each Get...Handler method creates
 * that delegate on first request and then reuses it. The default constructor creates the Java
 * instance only when no handle is bound yet.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SyncCardResponse1']"
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/implementation/services/model/SyncCardResponse1", DoNotGenerateAcw=true)]
	public class SyncCardResponse1 : global::Java.Lang.Object {
		/// <summary>
		/// Cached callback delegates, one per registered Java method; each stays null until its
		/// Get...Handler method runs, and the same delegate is then returned on every later
		/// request.
		/// </summary>
		static Delegate cb_getCardDataList;
		static Delegate cb_getErrorData;
		static Delegate cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_;
		static Delegate cb_getIda;
		static Delegate cb_setIda_Ljava_lang_String_;
		static Delegate cb_getResultStatus;
		static Delegate cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_;
		static Delegate cb_getEncryptedPinDigest;
		static Delegate cb_setEncryptedPinDigest_arrayB;

		// Map native field 'encryptedPinDigest' as C# property
		[global::Android.Runtime.Register ("encryptedPinDigest")]
		protected global::System.Collections.Generic.IList<byte> EncryptedPinDigest {
			// Reads the Java field directly, bypassing getEncryptedPinDigest; TransferLocalRef
			// gives the local reference from the field read to the JavaArray wrapper, so it is not
			// deleted here.
			get {
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle (_members.InstanceFields.GetObjectValue ("encryptedPinDigest.[B", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				// ToLocalJniHandle makes a new local reference holding the bytes; the finally
				// block deletes it even when SetValue throws, so repeated sets do not use up local
				// reference slots.
				var __v = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("encryptedPinDigest.[B", this, new global::Java.Interop.JniObjectReference (__v));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Raw handle of the Java class resolved by _members; the same value ThresholdClass
		/// returns.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Exposes the shared _members so base-class machinery resolves methods and fields against
		/// this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class handle used by the base object when deciding how to dispatch calls on this peer.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type registered with _members, paired with ThresholdClass above.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the
		/// reference passed in.
		/// </summary>
		protected SyncCardResponse1 (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SyncCardResponse1']/constructor[@name='SyncCardResponse1' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe SyncCardResponse1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle may already be bound, for example when the Java side created the object
			// first and then made this managed peer; creating a second Java instance here would
			// detach the wrapper from that object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() lets a managed subclass create its own Java counterpart rather
				// than a plain instance of this class.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle must be set before FinishCreateInstance, because that step runs the
				// Java "()V" constructor on this object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Returns the delegate Java uses for an overridden getCardDataList.
		/// </summary>
		static Delegate GetGetCardDataListHandler ()
		{
			if (cb_getCardDataList == null)
				cb_getCardDataList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardDataList);
			return cb_getCardDataList;
		}

		static IntPtr n_GetCardDataList (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference passed into a callback belongs to the Java
			// caller, not to this wrapper.
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SyncCardResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SyncCardResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to a Java list built from the managed CardDataList,
			// which may be a subclass override.
			return global::Android.Runtime.JavaList<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CardObject>.ToLocalJniHandle (__this.CardDataList);
		}

		/// <summary>
		/// Read-only on the managed side; no setter is registered for the card list.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CardObject> CardDataList {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SyncCardResponse1']/method[@name='getCardDataList' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getCardDataList", "()Ljava/util/List;", "GetGetCardDataListHandler")]
			get {
				try {
					// Virtual dispatch, so a Java subclass override of getCardDataList is the one
					// that runs.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getCardDataList.()Ljava/util/List;", this, null);
					// The returned list wraps the Java list and takes ownership of its local
					// reference.
					return global::Android.Runtime.JavaList<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CardObject>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate Java uses for an overridden getErrorData.
		/// </summary>
		static Delegate GetGetErrorDataHandler ()
		{
			if (cb_getErrorData == null)
				cb_getErrorData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetErrorData);
			return cb_getErrorData;
		}

		static IntPtr n_GetErrorData (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SyncCardResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SyncCardResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands Java a new local reference to the error object's Java peer.
			return JNIEnv.ToLocalJniHandle (__this.ErrorData);
		}

		/// <summary>
		/// Delegate Java uses for an overridden setErrorData.
		/// </summary>
		static Delegate GetSetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_Handler ()
		{
			if (cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_ == null)
				cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_);
			return cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_;
		}

		static void n_SetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SyncCardResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SyncCardResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument reference also belongs to the Java caller, so it is wrapped without
			// taking ownership.
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ErrorObject p0 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ErrorObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ErrorData = p0;
		}

		public virtual unsafe global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ErrorObject ErrorData {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SyncCardResponse1']/method[@name='getErrorData' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getErrorData", "()Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;", "GetGetErrorDataHandler")]
			get {
				try {
					// Calls getErrorData on the Java object; GetObject then reuses or creates the
					// managed wrapper and takes over the returned local reference.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getErrorData.()Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;", this, null);
					return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ErrorObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setErrorData", "(Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;)V", "GetSetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_Handler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent to Java as a null reference instead of dereferencing
					// value.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setErrorData.(Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;)V", this, __args);
				} finally {
					// Keeps value reachable until the Java call returns, so its handle is not
					// released while Java still reads it.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Delegate Java uses for an overridden getIda.
		/// </summary>
		static Delegate GetGetIdaHandler ()
		{
			if (cb_getIda == null)
				cb_getIda = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIda);
			return cb_getIda;
		}

		static IntPtr n_GetIda (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SyncCardResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SyncCardResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString copies the managed string into a new Java string whose local reference
			// goes to the caller.
			return JNIEnv.NewString (__this.Ida);
		}

		static Delegate GetSetIda_Ljava_lang_String_Handler ()
		{
			if (cb_setIda_Ljava_lang_String_ == null)
				cb_setIda_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetIda_Ljava_lang_String_);
			return cb_setIda_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for setIda overridden in managed code.
		/// </summary>
		static void n_SetIda_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SyncCardResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SyncCardResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the Java string to managed without deleting the caller's reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Ida = p0;
		}

		/// <summary>
		/// Each get and set crosses JNI and copies the string, so reads in a loop are not free.
		/// </summary>
		public virtual unsafe string Ida {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SyncCardResponse1']/method[@name='getIda' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getIda", "()Ljava/lang/String;", "GetGetIdaHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getIda.()Ljava/lang/String;", this, null);
					// TransferLocalRef lets GetString delete the returned local reference once the
					// text is copied.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setIda", "(Ljava/lang/String;)V", "GetSetIda_Ljava_lang_String_Handler")]
			set {
				// A new local Java string is made for the call and deleted in the finally block
				// whatever the call does.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setIda.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate Java uses for an overridden getResultStatus.
		/// </summary>
		static Delegate GetGetResultStatusHandler ()
		{
			if (cb_getResultStatus == null)
				cb_getResultStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetResultStatus);
			return cb_getResultStatus;
		}

		static IntPtr n_GetResultStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SyncCardResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SyncCardResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the status object's Java peer.
			return JNIEnv.ToLocalJniHandle (__this.ResultStatus);
		}

		static Delegate GetSetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_Handler ()
		{
			if (cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_ == null)
				cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_);
			return cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_;
		}

		/// <summary>
		/// Callback for setResultStatus; the status arrives as a Java object and is wrapped without
		/// taking ownership.
		/// </summary>
		static void n_SetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SyncCardResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SyncCardResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum p0 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ResultStatus = p0;
		}

		/// <summary>
		/// The status is a Java object reference, so it can be null and is compared as a wrapper
		/// rather than as a plain value.
		/// </summary>
		public virtual unsafe global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum ResultStatus {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SyncCardResponse1']/method[@name='getResultStatus' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getResultStatus", "()Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;", "GetGetResultStatusHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getResultStatus.()Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;", this, null);
					return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setResultStatus", "(Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;)V", "GetSetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_Handler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// As with ErrorData, null becomes a null Java reference; the finally below
					// keeps value alive for the call.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setResultStatus.(Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;)V", this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Delegate Java uses for an overridden getEncryptedPinDigest.
		/// </summary>
		static Delegate GetGetEncryptedPinDigestHandler ()
		{
			if (cb_getEncryptedPinDigest == null)
				cb_getEncryptedPinDigest = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEncryptedPinDigest);
			return cb_getEncryptedPinDigest;
		}

		static IntPtr n_GetEncryptedPinDigest (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SyncCardResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SyncCardResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray copies the managed bytes into a fresh Java byte array for the caller.
			return JNIEnv.NewArray (__this.GetEncryptedPinDigest ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SyncCardResponse1']/method[@name='getEncryptedPinDigest' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getEncryptedPinDigest", "()[B", "GetGetEncryptedPinDigestHandler")]
		public virtual unsafe byte[] GetEncryptedPinDigest ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getEncryptedPinDigest.()[B", this, null);
				// GetArray copies the Java bytes into a new managed array, so changing the result
				// does not change the Java object.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate GetSetEncryptedPinDigest_arrayBHandler ()
		{
			if (cb_setEncryptedPinDigest_arrayB == null)
				cb_setEncryptedPinDigest_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetEncryptedPinDigest_arrayB);
			return cb_setEncryptedPinDigest_arrayB;
		}

		/// <summary>
		/// Callback for setEncryptedPinDigest overridden in managed code.
		/// </summary>
		static void n_SetEncryptedPinDigest_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SyncCardResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SyncCardResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java array is copied into a managed array; the reference stays owned by the Java
			// caller.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Runs the managed setter, which may be a subclass override, on the copied bytes.
			__this.SetEncryptedPinDigest (p0);
			// Writes any changes the managed setter made to the bytes back into the caller's Java
			// array; skipped for a null array.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SyncCardResponse1']/method[@name='setEncryptedPinDigest' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("setEncryptedPinDigest", "([B)V", "GetSetEncryptedPinDigest_arrayBHandler")]
		public virtual unsafe void SetEncryptedPinDigest (byte[] p0)
		{
			// The managed bytes are copied into a new Java array before the call.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setEncryptedPinDigest.([B)V", this, __args);
			} finally {
				// After the call, the Java array's contents are copied back into p0, so changes
				// made on the Java side show up in the caller's array; the local reference is then
				// deleted.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps p0 reachable until the copy-back has finished.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Binds this class to its Java class name; every field read, method call and instance
		/// creation above goes through it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("lorderio/elvetix/sw/belrator/implementation/services/model/SyncCardResponse1", typeof (SyncCardResponse1));
	}
}
