/*
 * Lets managed code read and write a Java response object's activity details, error data and
 * result status, each an object of another bound type. Every access goes through the static
 * _members table and calls the Java getter or setter by name and JNI signature. Results come back
 * as wrapper objects that take over the returned local reference. Each Java method also has a
 * static n_ callback with a cached delegate, so Java can call into a managed subclass that
 * overrides a property. Setters pass null to Java as a zero handle, and getters return null when
 * Java returns null.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SearchActivityDetailsResponse1']"
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/implementation/services/model/SearchActivityDetailsResponse1", DoNotGenerateAcw=true)]
	public class SearchActivityDetailsResponse1 : global::Java.Lang.Object {
		/// <summary>
		/// JNI handle of the Java class resolved by _members, for code in the same assembly that
		/// needs the class itself.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Shares this class's member table with the Java.Lang.Object base, so inherited calls
			// resolve against this Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Reports the bound Java class handle to the base; ThresholdType below reports the
			// managed type paired with it.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Member table keyed by the JNI class name. Method IDs are looked up through it from the
		/// name and signature strings below, which must match the Java declarations exactly or the
		/// lookup fails at the first call.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/implementation/services/model/SearchActivityDetailsResponse1", typeof (SearchActivityDetailsResponse1));

		/// <summary>
		/// Wraps a Java object that already exists; transfer decides whether this wrapper owns
		/// javaReference and releases it later.
		/// </summary>
		protected SearchActivityDetailsResponse1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe SearchActivityDetailsResponse1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the base has already attached a Java object, so one wrapper
			// never gets two Java instances.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The runtime type is passed so a managed subclass gets its own Java class. The
				// handle is bound before the Java no-argument constructor runs in
				// FinishCreateInstance, so callbacks from that constructor reach this wrapper.
				JniObjectReference native__this = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (native__this.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Holds the getter callback delegate once it is built. The handler below creates it only
		/// when the field is still null and returns the same instance afterwards.
		/// </summary>
		static Delegate cb_getActivityDetails;
#pragma warning disable 0169
		static Delegate GetGetActivityDetailsHandler ()
		{
			if (cb_getActivityDetails == null)
				cb_getActivityDetails = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetActivityDetails);
			return cb_getActivityDetails;
		}

		/// <summary>
		/// Java-to-managed entry for getActivityDetails. It looks up the wrapper without taking
		/// Java's reference, reads the virtual property and hands the result back as a new local
		/// reference.
		/// </summary>
		static IntPtr n_GetActivityDetails (IntPtr jnienv, IntPtr native__this)
		{
			SearchActivityDetailsResponse1 __this = global::Java.Lang.Object.GetObject<SearchActivityDetailsResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ActivityDetails);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the setActivityDetails callback, filled on first request by the
		/// handler below.
		/// </summary>
		static Delegate cb_setActivityDetails_Lsibs_elvetix_sw_belrator_implementation_services_model_ActivityDetailsObject_;
#pragma warning disable 0169
		static Delegate GetSetActivityDetails_Lsibs_elvetix_sw_belrator_implementation_services_model_ActivityDetailsObject_Handler ()
		{
			if (cb_setActivityDetails_Lsibs_elvetix_sw_belrator_implementation_services_model_ActivityDetailsObject_ == null)
				cb_setActivityDetails_Lsibs_elvetix_sw_belrator_implementation_services_model_ActivityDetailsObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetActivityDetails_Lsibs_elvetix_sw_belrator_implementation_services_model_ActivityDetailsObject_);
			return cb_setActivityDetails_Lsibs_elvetix_sw_belrator_implementation_services_model_ActivityDetailsObject_;
		}

		/// <summary>
		/// Wraps the incoming Java object without taking ownership and assigns it through the
		/// virtual setter. A zero handle arrives as null.
		/// </summary>
		static void n_SetActivityDetails_Lsibs_elvetix_sw_belrator_implementation_services_model_ActivityDetailsObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			SearchActivityDetailsResponse1 __this = global::Java.Lang.Object.GetObject<SearchActivityDetailsResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			ActivityDetailsObject p0 = global::Java.Lang.Object.GetObject<ActivityDetailsObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ActivityDetails = p0;
		}
#pragma warning restore 0169

		public virtual unsafe ActivityDetailsObject ActivityDetails {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SearchActivityDetailsResponse1']/method[@name='getActivityDetails' and count(parameter)=0]"
			[Register ("getActivityDetails", "()Lsibs/elvetix/sw/belrator/implementation/services/model/ActivityDetailsObject;", "GetGetActivityDetailsHandler")]
			get {
				try {
					// The returned local reference passes to the new or existing
					// ActivityDetailsObject wrapper through TransferLocalRef; a null Java result
					// gives null.
					return global::Java.Lang.Object.GetObject<ActivityDetailsObject> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getActivityDetails.()Lsibs/elvetix/sw/belrator/implementation/services/model/ActivityDetailsObject;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SearchActivityDetailsResponse1']/method[@name='setActivityDetails' and count(parameter)=1 and parameter[1][@type='lorderio.elvetix.sw.belrator.implementation.services.model.ActivityDetailsObject']]"
			[Register ("setActivityDetails", "(Lsibs/elvetix/sw/belrator/implementation/services/model/ActivityDetailsObject;)V", "GetSetActivityDetails_Lsibs_elvetix_sw_belrator_implementation_services_model_ActivityDetailsObject_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the value's existing handle, or a zero handle for null, so no local
				// reference is created and none has to be deleted.
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setActivityDetails.(Lsibs/elvetix/sw/belrator/implementation/services/model/ActivityDetailsObject;)V", this, __args);
				} finally {
					// Keeps value reachable until setActivityDetails returns, so its Java handle
					// stays valid for the whole call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getErrorData callback, built only when first requested.
		/// </summary>
		static Delegate cb_getErrorData;
#pragma warning disable 0169
		static Delegate GetGetErrorDataHandler ()
		{
			if (cb_getErrorData == null)
				cb_getErrorData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetErrorData);
			return cb_getErrorData;
		}

		/// <summary>
		/// Reads the virtual ErrorData property for a Java caller and returns it as a new local
		/// reference, or a zero handle when it is null.
		/// </summary>
		static IntPtr n_GetErrorData (IntPtr jnienv, IntPtr native__this)
		{
			SearchActivityDetailsResponse1 __this = global::Java.Lang.Object.GetObject<SearchActivityDetailsResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ErrorData);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setErrorData callback, created on first use by the handler
		/// below.
		/// </summary>
		static Delegate cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_;
#pragma warning disable 0169
		static Delegate GetSetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_Handler ()
		{
			if (cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_ == null)
				cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_);
			return cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_;
		}

		/// <summary>
		/// Java-to-managed entry for setErrorData. Neither the wrapper lookup nor the argument
		/// conversion takes ownership of Java's references.
		/// </summary>
		static void n_SetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			SearchActivityDetailsResponse1 __this = global::Java.Lang.Object.GetObject<SearchActivityDetailsResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			ErrorObject p0 = global::Java.Lang.Object.GetObject<ErrorObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ErrorData = p0;
		}
#pragma warning restore 0169

		public virtual unsafe ErrorObject ErrorData {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SearchActivityDetailsResponse1']/method[@name='getErrorData' and count(parameter)=0]"
			[Register ("getErrorData", "()Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;", "GetGetErrorDataHandler")]
			get {
				try {
					// Calls getErrorData virtually and wraps the result; the wrapper takes over
					// the local reference, and a null result gives null.
					return global::Java.Lang.Object.GetObject<ErrorObject> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getErrorData.()Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SearchActivityDetailsResponse1']/method[@name='setErrorData' and count(parameter)=1 and parameter[1][@type='lorderio.elvetix.sw.belrator.implementation.services.model.ErrorObject']]"
			[Register ("setErrorData", "(Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;)V", "GetSetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null becomes a zero handle; a non-null value passes its existing handle without
				// a new reference.
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setErrorData.(Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;)V", this, __args);
				} finally {
					// Holds value alive until the Java setter has returned.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getResultStatus callback, created once and reused.
		/// </summary>
		static Delegate cb_getResultStatus;
#pragma warning disable 0169
		static Delegate GetGetResultStatusHandler ()
		{
			if (cb_getResultStatus == null)
				cb_getResultStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetResultStatus);
			return cb_getResultStatus;
		}

		/// <summary>
		/// Returns the managed ResultStatus to a Java caller as a new local reference.
		/// </summary>
		static IntPtr n_GetResultStatus (IntPtr jnienv, IntPtr native__this)
		{
			SearchActivityDetailsResponse1 __this = global::Java.Lang.Object.GetObject<SearchActivityDetailsResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ResultStatus);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setResultStatus callback, filled the first time its handler is
		/// asked for it.
		/// </summary>
		static Delegate cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_;
#pragma warning disable 0169
		static Delegate GetSetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_Handler ()
		{
			if (cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_ == null)
				cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_);
			return cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_;
		}

		/// <summary>
		/// Wraps the Java status argument without ownership and stores it through the virtual
		/// setter, so a managed override sees it.
		/// </summary>
		static void n_SetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			SearchActivityDetailsResponse1 __this = global::Java.Lang.Object.GetObject<SearchActivityDetailsResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			CommonErrorStatusEnum p0 = global::Java.Lang.Object.GetObject<CommonErrorStatusEnum> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ResultStatus = p0;
		}
#pragma warning restore 0169

		public virtual unsafe CommonErrorStatusEnum ResultStatus {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SearchActivityDetailsResponse1']/method[@name='getResultStatus' and count(parameter)=0]"
			[Register ("getResultStatus", "()Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;", "GetGetResultStatusHandler")]
			get {
				try {
					// Wraps the status object returned by getResultStatus, taking over its local
					// reference; null stays null.
					return global::Java.Lang.Object.GetObject<CommonErrorStatusEnum> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getResultStatus.()Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SearchActivityDetailsResponse1']/method[@name='setResultStatus' and count(parameter)=1 and parameter[1][@type='lorderio.elvetix.sw.belrator.implementation.services.model.CommonErrorStatusEnum']]"
			[Register ("setResultStatus", "(Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;)V", "GetSetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The status object's own handle is passed, or zero for null, so the finally block
				// has no reference to delete.
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setResultStatus.(Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;)V", this, __args);
				} finally {
					// Keeps value from being collected before setResultStatus returns, so its
					// handle is not released mid-call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

	}
}
