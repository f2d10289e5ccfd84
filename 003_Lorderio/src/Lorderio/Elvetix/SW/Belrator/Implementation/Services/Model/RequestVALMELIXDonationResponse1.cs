/*
 * Wraps a Java response object so managed code can read and write its fields through JNI, and lets
 * Java reach managed overrides of those accessors. Each property getter or setter calls the
 * matching Java method, found by a "name.signature" id through the shared _members cache. The
 * static n_ methods run the other way: they find the managed peer for a Java this and call the
 * managed property. Handler methods build and cache those callback delegates on first request, and
 * the Register attributes name them for the runtime. Property values live only in the Java object;
 * the only managed state is the static cache and the delegate fields.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='RequestVALMELIXDonationResponse1']"
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/implementation/services/model/RequestVALMELIXDonationResponse1", DoNotGenerateAcw=true)]
	public class RequestVALMELIXDonationResponse1 : global::Java.Lang.Object {


		/// <summary>
		/// One instance per type, keyed by the JNI class name and shared by all instances. Every
		/// constructor, getter and setter below resolves its Java method ids through this object,
		/// which caches the lookups.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/implementation/services/model/RequestVALMELIXDonationResponse1", typeof (RequestVALMELIXDonationResponse1));

		/// <summary>
		/// Raw JNI class handle for this type, taken from the same peer type that _members
		/// resolved, so callers outside the property calls see the same class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets the base Java.Lang.Object reach this type's member cache; returning _members keeps
		/// its calls on the same cached class and method ids used here.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Reports the JNI class handle to the base class, which compares it with the runtime class
		/// of an instance to tell this exact type from a managed subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass; both come from _members, so the class handle and
		/// the Type always describe the same peer.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java reference; transfer says whether this
		/// wrapper takes ownership of that reference or leaves it to the caller.
		/// </summary>
		protected RequestVALMELIXDonationResponse1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='RequestVALMELIXDonationResponse1']/constructor[@name='RequestVALMELIXDonationResponse1' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RequestVALMELIXDonationResponse1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A subclass or the runtime may already have attached a Java handle before this body
			// runs; returning here stops a second Java object being created for one wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creates the Java object through its no-argument "()V" constructor. Passing
				// GetType() rather than a fixed type lets a managed subclass get an instance of
				// its own Java peer class.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef makes this wrapper own the new reference, so the local
				// reference from creation is released instead of leaking.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs only after SetHandle, so the wrapper already holds its Java peer when the
				// constructor call completes.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
		/// <summary>
		/// Callback delegates for the ErrorData accessors, null until the runtime first asks for
		/// them and then reused for every later registration.
		/// </summary>
		static Delegate cb_getErrorData;
		static Delegate cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the getter's Register attribute; the runtime calls it to get the delegate that
		/// Java's getErrorData is bound to when a managed subclass overrides ErrorData.
		/// </summary>
		static Delegate GetGetErrorDataHandler ()
		{
			// Created on first use only. There is no lock, so two threads racing here may each
			// build a delegate; the last write wins and both wrap the same method.
			if (cb_getErrorData == null)
				cb_getErrorData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetErrorData);
			return cb_getErrorData;
		}

		/// <summary>
		/// Entry point from Java. DoNotTransfer leaves the incoming this reference owned by the JNI
		/// caller, and the lookup returns the managed wrapper for that object.
		/// </summary>
		static IntPtr n_GetErrorData (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RequestVALMELIXDonationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands Java a new local reference to the returned wrapper's object; a null ErrorData
			// becomes a zero handle, which Java sees as null.
			return JNIEnv.ToLocalJniHandle (__this.ErrorData);
		}

		static Delegate GetSetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_Handler ()
		{
			if (cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_ == null)
				cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_);
			return cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_;
		}

		/// <summary>
		/// Java-to-managed setter callback. It unwraps both the target and the argument, then
		/// assigns through the virtual property, so a managed override runs.
		/// </summary>
		static void n_SetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RequestVALMELIXDonationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A zero native_p0 gives null here; the trailing ! only silences the nullable warning,
			// so the setter can still receive null.
			var p0 = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ErrorObject> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ErrorData = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter and setter call the Java methods virtually, so a Java subclass's overrides
		/// take effect. Values are not kept on the managed side.
		/// </summary>
		public virtual unsafe global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ErrorObject ErrorData {
			[Register ("getErrorData", "()Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;", "GetGetErrorDataHandler")]
			get {
				// The id joins the Java method name and its JNI signature with a dot; _members
				// uses it as the key for the cached method id.
				const string __id = "getErrorData.()Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets the wrapper lookup take and release the local
					// reference returned by the call; a null Java result comes back as null.
					return global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ErrorObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Register links this setter to Java's setErrorData and names the handler that
			// supplies its callback delegate.
			[Register ("setErrorData", "(Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;)V", "GetSetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_Handler")]
			set {
				const string __id = "setErrorData.(Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;)V";
				try {
					// One JNI argument slot on the stack, so there is no heap allocation per call.
					// It is valid only until the setter returns.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is passed as IntPtr.Zero, which Java receives as null;
					// otherwise the wrapper's existing handle is passed without making a new
					// reference.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the value wrapper, and so its Java handle, from being collected before
					// the JNI call has finished using the raw handle.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached callback delegates for FileCode, filled in on first request like the ErrorData
		/// pair above.
		/// </summary>
		static Delegate cb_getFileCode;
		static Delegate cb_setFileCode_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetFileCodeHandler ()
		{
			if (cb_getFileCode == null)
				cb_getFileCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFileCode);
			return cb_getFileCode;
		}

		/// <summary>
		/// Returns a new Java string made from the managed FileCode; a null managed value yields a
		/// zero handle, so Java gets null.
		/// </summary>
		static IntPtr n_GetFileCode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RequestVALMELIXDonationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.FileCode);
		}

		static Delegate GetSetFileCode_Ljava_lang_String_Handler ()
		{
			if (cb_setFileCode_Ljava_lang_String_ == null)
				cb_setFileCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFileCode_Ljava_lang_String_);
			return cb_setFileCode_Ljava_lang_String_;
		}

		/// <summary>
		/// DoNotTransfer copies the Java string argument into a managed string and leaves the
		/// argument reference to the JNI caller.
		/// </summary>
		static void n_SetFileCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RequestVALMELIXDonationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.FileCode = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// String property backed by Java's getFileCode and setFileCode. Each get makes a fresh
		/// managed copy of the Java string.
		/// </summary>
		public virtual unsafe string FileCode {
			[Register ("getFileCode", "()Ljava/lang/String;", "GetGetFileCodeHandler")]
			get {
				const string __id = "getFileCode.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Copies the returned Java string and frees the local reference in the same
					// step, because TransferLocalRef gives that reference to GetString.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setFileCode", "(Ljava/lang/String;)V", "GetSetFileCode_Ljava_lang_String_Handler")]
			set {
				const string __id = "setFileCode.(Ljava/lang/String;)V";
				// Made before the try so the finally always has a reference to free. A null value
				// gives a zero handle, and Java receives null.
				var native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Local references are a limited per-frame JNI resource; deleting here
					// releases the string even if the Java setter throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for FileTypeCode, following the same lazy pattern as FileCode.
		/// </summary>
		static Delegate cb_getFileTypeCode;
		static Delegate cb_setFileTypeCode_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetFileTypeCodeHandler ()
		{
			if (cb_getFileTypeCode == null)
				cb_getFileTypeCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFileTypeCode);
			return cb_getFileTypeCode;
		}

		/// <summary>
		/// Java-side getter callback; the string is converted exactly as in n_GetFileCode.
		/// </summary>
		static IntPtr n_GetFileTypeCode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RequestVALMELIXDonationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.FileTypeCode);
		}

		static Delegate GetSetFileTypeCode_Ljava_lang_String_Handler ()
		{
			if (cb_setFileTypeCode_Ljava_lang_String_ == null)
				cb_setFileTypeCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFileTypeCode_Ljava_lang_String_);
			return cb_setFileTypeCode_Ljava_lang_String_;
		}

		static void n_SetFileTypeCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RequestVALMELIXDonationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.FileTypeCode = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same get/set marshalling as FileCode, but bound to Java's getFileTypeCode and
		/// setFileTypeCode.
		/// </summary>
		public virtual unsafe string FileTypeCode {
			[Register ("getFileTypeCode", "()Ljava/lang/String;", "GetGetFileTypeCodeHandler")]
			get {
				const string __id = "getFileTypeCode.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setFileTypeCode", "(Ljava/lang/String;)V", "GetSetFileTypeCode_Ljava_lang_String_Handler")]
			set {
				const string __id = "setFileTypeCode.(Ljava/lang/String;)V";
				// Each set makes one new Java string; the finally below deletes it once the call
				// returns or throws.
				var native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for OperationPlayerCode callbacks, null until first requested.
		/// </summary>
		static Delegate cb_getOperationPlayerCode;
		static Delegate cb_setOperationPlayerCode_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetOperationPlayerCodeHandler ()
		{
			if (cb_getOperationPlayerCode == null)
				cb_getOperationPlayerCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOperationPlayerCode);
			return cb_getOperationPlayerCode;
		}

		static IntPtr n_GetOperationPlayerCode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RequestVALMELIXDonationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.OperationPlayerCode);
		}

		static Delegate GetSetOperationPlayerCode_Ljava_lang_String_Handler ()
		{
			if (cb_setOperationPlayerCode_Ljava_lang_String_ == null)
				cb_setOperationPlayerCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOperationPlayerCode_Ljava_lang_String_);
			return cb_setOperationPlayerCode_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java argument to a managed string and assigns through the virtual property,
		/// so a managed override sees the copy.
		/// </summary>
		static void n_SetOperationPlayerCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RequestVALMELIXDonationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OperationPlayerCode = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// String property bound to getOperationPlayerCode and setOperationPlayerCode; it has the
		/// same null and reference handling as FileCode.
		/// </summary>
		public virtual unsafe string OperationPlayerCode {
			[Register ("getOperationPlayerCode", "()Ljava/lang/String;", "GetGetOperationPlayerCodeHandler")]
			get {
				const string __id = "getOperationPlayerCode.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setOperationPlayerCode", "(Ljava/lang/String;)V", "GetSetOperationPlayerCode_Ljava_lang_String_Handler")]
			set {
				const string __id = "setOperationPlayerCode.(Ljava/lang/String;)V";
				// The temporary Java string lives only for this call and is freed in the finally.
				var native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for PaymentEntityContacts callbacks.
		/// </summary>
		static Delegate cb_getPaymentEntityContacts;
		static Delegate cb_setPaymentEntityContacts_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetPaymentEntityContactsHandler ()
		{
			if (cb_getPaymentEntityContacts == null)
				cb_getPaymentEntityContacts = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPaymentEntityContacts);
			return cb_getPaymentEntityContacts;
		}

		static IntPtr n_GetPaymentEntityContacts (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RequestVALMELIXDonationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The returned local reference becomes the Java caller's to manage once this callback
			// returns.
			return JNIEnv.NewString (__this.PaymentEntityContacts);
		}

		static Delegate GetSetPaymentEntityContacts_Ljava_lang_String_Handler ()
		{
			if (cb_setPaymentEntityContacts_Ljava_lang_String_ == null)
				cb_setPaymentEntityContacts_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPaymentEntityContacts_Ljava_lang_String_);
			return cb_setPaymentEntityContacts_Ljava_lang_String_;
		}

		static void n_SetPaymentEntityContacts_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RequestVALMELIXDonationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.PaymentEntityContacts = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// String property bound to getPaymentEntityContacts and setPaymentEntityContacts; values
		/// pass as Java strings in both directions.
		/// </summary>
		public virtual unsafe string PaymentEntityContacts {
			[Register ("getPaymentEntityContacts", "()Ljava/lang/String;", "GetGetPaymentEntityContactsHandler")]
			get {
				const string __id = "getPaymentEntityContacts.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setPaymentEntityContacts", "(Ljava/lang/String;)V", "GetSetPaymentEntityContacts_Ljava_lang_String_Handler")]
			set {
				const string __id = "setPaymentEntityContacts.(Ljava/lang/String;)V";
				var native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for ResultStatus, an object-typed property handled like ErrorData rather
		/// than like the string properties.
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
			var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RequestVALMELIXDonationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Gives Java a new local reference to the status object's handle, or zero when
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
			var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RequestVALMELIXDonationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming status reference without taking ownership; a zero handle becomes
			// a null status.
			var p0 = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ResultStatus = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Object property: the value crosses as the wrapper's existing handle, with no new string
		/// reference, so nothing needs deleting afterwards.
		/// </summary>
		public virtual unsafe global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum ResultStatus {
			[Register ("getResultStatus", "()Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;", "GetGetResultStatusHandler")]
			get {
				const string __id = "getResultStatus.()Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setResultStatus", "(Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;)V", "GetSetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_Handler")]
			set {
				const string __id = "setResultStatus.(Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null status becomes a Java null; otherwise the wrapper's handle is
					// borrowed for the call, and KeepAlive below protects it.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the status wrapper alive until the Java call completes, so its handle
					// stays valid while Java uses it.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for ServiceOperationCode callbacks, created on first request.
		/// </summary>
		static Delegate cb_getServiceOperationCode;
		static Delegate cb_setServiceOperationCode_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetServiceOperationCodeHandler ()
		{
			if (cb_getServiceOperationCode == null)
				cb_getServiceOperationCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetServiceOperationCode);
			return cb_getServiceOperationCode;
		}

		static IntPtr n_GetServiceOperationCode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RequestVALMELIXDonationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ServiceOperationCode);
		}

		static Delegate GetSetServiceOperationCode_Ljava_lang_String_Handler ()
		{
			if (cb_setServiceOperationCode_Ljava_lang_String_ == null)
				cb_setServiceOperationCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetServiceOperationCode_Ljava_lang_String_);
			return cb_setServiceOperationCode_Ljava_lang_String_;
		}

		static void n_SetServiceOperationCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RequestVALMELIXDonationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ServiceOperationCode = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Last string property, bound to getServiceOperationCode and setServiceOperationCode with
		/// the same marshalling as the others.
		/// </summary>
		public virtual unsafe string ServiceOperationCode {
			[Register ("getServiceOperationCode", "()Ljava/lang/String;", "GetGetServiceOperationCodeHandler")]
			get {
				const string __id = "getServiceOperationCode.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setServiceOperationCode", "(Ljava/lang/String;)V", "GetSetServiceOperationCode_Ljava_lang_String_Handler")]
			set {
				const string __id = "setServiceOperationCode.(Ljava/lang/String;)V";
				// The new Java string is released in the finally after the setter call, whether or
				// not it throws.
				var native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

	}
}
