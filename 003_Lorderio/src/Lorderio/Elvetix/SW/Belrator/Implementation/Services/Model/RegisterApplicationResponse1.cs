/*
 * Wraps a Java response object so managed code can read and write its error data, result status,
 * two string values and an encrypted PIN digest byte array across JNI. Each call into Java finds
 * its target through the one static _members table, using "name.signature" strings.
 * Managed-to-Java calls turn arguments into JNI references, invoke the Java getter or setter and
 * release local references in finally blocks. The n_ methods run the other way: Java reaches them
 * through delegates that the Get...Handler methods build once and cache, and they forward to the
 * virtual members so managed overrides take effect.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='RegisterApplicationResponse1']"
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/implementation/services/model/RegisterApplicationResponse1", DoNotGenerateAcw=true)]
	public class RegisterApplicationResponse1 : global::Java.Lang.Object {
		/// <summary>
		/// JNI class handle of the bound Java class, read from the shared _members table rather
		/// than looked up again.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base class the same static table that every member here uses for its method
		/// and field lookups.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, reports the Java class and managed type this binding
		/// covers; both come from _members, so they always describe the same class.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object without running the Java constructor; transfer says
		/// whether this wrapper takes over the passed JNI reference or only borrows it.
		/// </summary>
		protected RegisterApplicationResponse1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Keyed by the JNI class name; every "name.signature" string below is resolved against
		/// this class, so a name or signature that does not match the Java class shows up only at
		/// run time.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("lorderio/elvetix/sw/belrator/implementation/services/model/RegisterApplicationResponse1", typeof (RegisterApplicationResponse1));

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='RegisterApplicationResponse1']/field[@name='encryptedPinDigest']"
		[Register ("encryptedPinDigest")]
		protected global::System.Collections.Generic.IList<byte> EncryptedPinDigest {
			// Reads the Java field directly instead of calling getEncryptedPinDigest, and wraps
			// the returned array in a JavaArray view that takes over the local reference.
			get {
				return JavaArray<byte>.FromJniHandle (_members.InstanceFields.GetObjectValue ("encryptedPinDigest.[B", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Copies value into a new Java byte array held by a local reference and stores it in
			// the field; the local reference is deleted in finally so it is freed even if SetValue
			// throws, while the field keeps its own reference to the array.
			set {
				var __v = JavaArray<byte>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("encryptedPinDigest.[B", this, new JniObjectReference (__v));
				} finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Starts from a zero handle and stops if a handle is already attached. Otherwise
		/// StartCreateInstance allocates the Java object for GetType(), so a managed subclass gets
		/// a matching Java peer, SetHandle binds it here, and only then does FinishCreateInstance
		/// run the Java ()V constructor, so this wrapper already owns the handle while that
		/// constructor runs.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe RegisterApplicationResponse1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='RegisterApplicationResponse1']/method[@name='getErrorData' and count(parameter)=0]"
		public virtual unsafe global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ErrorObject ErrorData {
			// Calls the virtual Java getter and wraps the result with GetObject, which takes over
			// the returned local reference.
			[Register ("getErrorData", "()Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;", "GetGetErrorDataHandler")]
			get {
				const string __id = "getErrorData.()Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ErrorObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// A null value is sent to Java as a zero handle, i.e. Java null; GC.KeepAlive keeps
			// value reachable until the JNI call returns, so its wrapper cannot be collected while
			// Java still uses its handle.
			[Register ("setErrorData", "(Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;)V", "GetSetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_Handler")]
			set {
				const string __id = "setErrorData.(Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='RegisterApplicationResponse1']/method[@name='getResultStatus' and count(parameter)=0]"
		public virtual unsafe global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum ResultStatus {
			// Same marshalling as ErrorData, applied to the status object, including the
			// null-to-zero-handle rule in the setter.
			[Register ("getResultStatus", "()Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;", "GetGetResultStatusHandler")]
			get {
				const string __id = "getResultStatus.()Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setResultStatus", "(Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;)V", "GetSetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_Handler")]
			set {
				const string __id = "setResultStatus.(Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='RegisterApplicationResponse1']/method[@name='getTdaZero' and count(parameter)=0]"
		public virtual unsafe string TdaZero {
			// GetString turns the returned Java string into a .NET string and, with
			// TransferLocalRef, frees the local reference.
			[Register ("getTdaZero", "()Ljava/lang/String;", "GetGetTdaZeroHandler")]
			get {
				const string __id = "getTdaZero.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// NewString makes a local Java string from value, which is deleted in finally whether
			// or not the Java setter throws.
			[Register ("setTdaZero", "(Ljava/lang/String;)V", "GetSetTdaZero_Ljava_lang_String_Handler")]
			set {
				const string __id = "setTdaZero.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='RegisterApplicationResponse1']/method[@name='getTokenRequestorId' and count(parameter)=0]"
		public virtual unsafe string TokenRequestorId {
			// Same string round trip as TdaZero: convert and free on read, create and delete a
			// local string on write.
			[Register ("getTokenRequestorId", "()Ljava/lang/String;", "GetGetTokenRequestorIdHandler")]
			get {
				const string __id = "getTokenRequestorId.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setTokenRequestorId", "(Ljava/lang/String;)V", "GetSetTokenRequestorId_Ljava_lang_String_Handler")]
			set {
				const string __id = "setTokenRequestorId.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='RegisterApplicationResponse1']/method[@name='getEncryptedPinDigest' and count(parameter)=0]"
		[Register ("getEncryptedPinDigest", "()[B", "GetGetEncryptedPinDigestHandler")]
		public virtual unsafe byte[] GetEncryptedPinDigest ()
		{
			// Calls the Java getter rather than reading the field as EncryptedPinDigest does;
			// GetArray copies the Java bytes into a new byte[] and frees the local reference, so
			// changing the returned array leaves the Java array unchanged.
			const string __id = "getEncryptedPinDigest.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='RegisterApplicationResponse1']/method[@name='setEncryptedPinDigest' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setEncryptedPinDigest", "([B)V", "GetSetEncryptedPinDigest_arrayBHandler")]
		public virtual unsafe void SetEncryptedPinDigest (byte[] p0)
		{
			const string __id = "setEncryptedPinDigest.([B)V";
			// NewArray copies p0 into a new Java byte array; after the call, CopyArray writes that
			// array back into p0 so in-place changes made by Java reach the caller, e.g. p0
			// {1,2,3} comes back as {9,2,3} if Java set element 0 to 9. With a null p0 the
			// copy-back and the delete are both skipped.
			var native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for the getErrorData callback, created on first request and reused
		/// afterwards.
		/// </summary>
		static Delegate cb_getErrorData;
#pragma warning disable 0169
		/// <summary>
		/// Named in the getter's Register attribute; builds the delegate around n_GetErrorData the
		/// first time it is asked for and returns the cached one on later calls.
		/// </summary>
		static Delegate GetGetErrorDataHandler ()
		{
			if (cb_getErrorData == null)
				cb_getErrorData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetErrorData);
			return cb_getErrorData;
		}

		/// <summary>
		/// Runs when Java calls getErrorData through the registered delegate: finds the managed
		/// wrapper without taking over the reference Java passed, reads the virtual ErrorData so an
		/// override runs, and hands Java a new local reference.
		/// </summary>
		static IntPtr n_GetErrorData (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterApplicationResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterApplicationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ErrorData);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setErrorData callback, filled in by the handler below on first
		/// use.
		/// </summary>
		static Delegate cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate for n_SetErrorData... once and caches it, as named in the setter's
		/// Register attribute.
		/// </summary>
		static Delegate GetSetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_Handler ()
		{
			if (cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_ == null)
				cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_);
			return cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_;
		}

		/// <summary>
		/// Both handles belong to the Java caller, so both are wrapped with DoNotTransfer; the
		/// assignment goes through the virtual ErrorData setter.
		/// </summary>
		static void n_SetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterApplicationResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterApplicationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ErrorObject p0 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ErrorObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ErrorData = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the getResultStatus callback.
		/// </summary>
		static Delegate cb_getResultStatus;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the delegate for n_GetResultStatus on first use.
		/// </summary>
		static Delegate GetGetResultStatusHandler ()
		{
			if (cb_getResultStatus == null)
				cb_getResultStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetResultStatus);
			return cb_getResultStatus;
		}

		/// <summary>
		/// Reads the virtual ResultStatus on the managed wrapper and returns it to Java as a new
		/// local reference.
		/// </summary>
		static IntPtr n_GetResultStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterApplicationResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterApplicationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ResultStatus);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setResultStatus callback.
		/// </summary>
		static Delegate cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the delegate for the setResultStatus callback on first use.
		/// </summary>
		static Delegate GetSetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_Handler ()
		{
			if (cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_ == null)
				cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_);
			return cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_;
		}

		/// <summary>
		/// Wraps the Java argument without taking its reference and stores it through the virtual
		/// ResultStatus setter.
		/// </summary>
		static void n_SetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterApplicationResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterApplicationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum p0 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ResultStatus = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the getTdaZero callback.
		/// </summary>
		static Delegate cb_getTdaZero;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the delegate for n_GetTdaZero on first use.
		/// </summary>
		static Delegate GetGetTdaZeroHandler ()
		{
			if (cb_getTdaZero == null)
				cb_getTdaZero = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTdaZero);
			return cb_getTdaZero;
		}

		static IntPtr n_GetTdaZero (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterApplicationResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterApplicationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString creates a fresh local Java string that is handed back to Java as the
			// result.
			return JNIEnv.NewString (__this.TdaZero);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setTdaZero callback.
		/// </summary>
		static Delegate cb_setTdaZero_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the delegate for the setTdaZero callback on first use.
		/// </summary>
		static Delegate GetSetTdaZero_Ljava_lang_String_Handler ()
		{
			if (cb_setTdaZero_Ljava_lang_String_ == null)
				cb_setTdaZero_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTdaZero_Ljava_lang_String_);
			return cb_setTdaZero_Ljava_lang_String_;
		}

		static void n_SetTdaZero_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterApplicationResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterApplicationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString copies the Java argument with DoNotTransfer, leaving the caller's
			// reference untouched.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.TdaZero = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the getTokenRequestorId callback.
		/// </summary>
		static Delegate cb_getTokenRequestorId;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the delegate for n_GetTokenRequestorId on first use.
		/// </summary>
		static Delegate GetGetTokenRequestorIdHandler ()
		{
			if (cb_getTokenRequestorId == null)
				cb_getTokenRequestorId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTokenRequestorId);
			return cb_getTokenRequestorId;
		}

		static IntPtr n_GetTokenRequestorId (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterApplicationResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterApplicationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the virtual TokenRequestorId value as a new local Java string.
			return JNIEnv.NewString (__this.TokenRequestorId);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setTokenRequestorId callback.
		/// </summary>
		static Delegate cb_setTokenRequestorId_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the delegate for the setTokenRequestorId callback on first use.
		/// </summary>
		static Delegate GetSetTokenRequestorId_Ljava_lang_String_Handler ()
		{
			if (cb_setTokenRequestorId_Ljava_lang_String_ == null)
				cb_setTokenRequestorId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTokenRequestorId_Ljava_lang_String_);
			return cb_setTokenRequestorId_Ljava_lang_String_;
		}

		static void n_SetTokenRequestorId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterApplicationResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterApplicationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string without freeing it, then assigns through the virtual setter.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.TokenRequestorId = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the getEncryptedPinDigest callback.
		/// </summary>
		static Delegate cb_getEncryptedPinDigest;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the delegate for n_GetEncryptedPinDigest on first use.
		/// </summary>
		static Delegate GetGetEncryptedPinDigestHandler ()
		{
			if (cb_getEncryptedPinDigest == null)
				cb_getEncryptedPinDigest = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEncryptedPinDigest);
			return cb_getEncryptedPinDigest;
		}

		static IntPtr n_GetEncryptedPinDigest (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterApplicationResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterApplicationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual GetEncryptedPinDigest, so an override supplies the bytes,
			// and NewArray copies them into a new Java array for the result.
			return JNIEnv.NewArray (__this.GetEncryptedPinDigest ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setEncryptedPinDigest callback.
		/// </summary>
		static Delegate cb_setEncryptedPinDigest_arrayB;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the delegate for n_SetEncryptedPinDigest_arrayB on first use.
		/// </summary>
		static Delegate GetSetEncryptedPinDigest_arrayBHandler ()
		{
			if (cb_setEncryptedPinDigest_arrayB == null)
				cb_setEncryptedPinDigest_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEncryptedPinDigest_arrayB);
			return cb_setEncryptedPinDigest_arrayB;
		}

		static void n_SetEncryptedPinDigest_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterApplicationResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterApplicationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java bytes into a managed array and calls the virtual setter, then copies
			// the managed array back into the Java argument so in-place changes by an override
			// reach the Java caller; a null argument skips the copy-back.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetEncryptedPinDigest (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169
	}
}
