/*
 * Wraps an existing Java response object that carries ErrorData (an ErrorObject) and ResultStatus
 * (a CommonErrorStatusEnum), in the same shape as RegisterQRCodeUnlockATMResponse1. Managed
 * property accessors call the Java getters and setters through the static _members table, using
 * method ids made from the name and JNI signature. Getters take ownership of the returned local
 * reference; setters pass the value's handle, or zero for null, and keep the value alive until the
 * call returns. The cached connector delegates and n_… callbacks cover calls coming from Java,
 * turning the raw handles into managed peers and going through the same properties.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model
{
    /// <summary>
    /// Binds the managed type to the named Java class without emitting a callable wrapper, so the
    /// Java class has to exist at run time.
    /// </summary>
    [Register(@"lorderio/elvetix/sw/belrator/implementation/services/model/RejectAuthenticationResponse1", DoNotGenerateAcw = true)]
    public class RejectAuthenticationResponse1 : Java.Lang.Object
    {
        // Metadata.xml XPath constructor reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='RejectAuthenticationResponse1']/constructor[@name='RejectAuthenticationResponse1' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe RejectAuthenticationResponse1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A Java object is already attached when Handle is non-zero; creating another would
            // give the peer a second instance.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniObjectReference o;
			
                // Allocation uses the runtime type of this, so a managed subclass is resolved by
                // its own registration.
                o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
                // Hands ownership of the local reference to the peer; this must come before
                // FinishCreateInstance, which needs Handle.
                SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java "()V" constructor on the attached object, finishing construction.
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate for the getErrorData connector; null until first requested.
        /// </summary>
        static Delegate cb_getErrorData;
#pragma warning disable 0169
        /// <summary>
        /// Creates the getErrorData callback delegate on the first request and returns that same
        /// instance on every later one.
        /// </summary>
        static Delegate GetGetErrorDataHandler()
        {
            if (cb_getErrorData == null)
                cb_getErrorData = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetErrorData);
            return cb_getErrorData;
        }

        /// <summary>
        /// Callback for a Java call to getErrorData: resolves the managed peer without taking
        /// ownership and returns ErrorData as a new local JNI reference.
        /// </summary>
        static IntPtr n_GetErrorData(IntPtr jnienv, IntPtr native__this)
        {
            global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RejectAuthenticationResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RejectAuthenticationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ErrorData);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the setErrorData connector; null until its handler first runs.
        /// </summary>
        static Delegate cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the setErrorData callback delegate once, with the (env, this, object) to void
        /// marshal shape.
        /// </summary>
        static Delegate GetSetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_Handler()
        {
            if (cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_ == null)
                cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_SetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_);
            return cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_;
        }

        /// <summary>
        /// Callback for a Java call to setErrorData: both incoming handles stay owned by the Java
        /// caller, and the converted ErrorObject goes through the managed setter.
        /// </summary>
        static void n_SetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RejectAuthenticationResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RejectAuthenticationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ErrorObject p0 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ErrorObject> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ErrorData = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Each get and each set is a separate JNI call; the property keeps no managed-side copy.
        /// </summary>
        public virtual unsafe global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ErrorObject ErrorData
        {
	// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='RejectAuthenticationResponse1']/method[@name='getErrorData' and count(parameter)=0]"
            [Register("getErrorData", "()Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;", "GetGetErrorDataHandler")]
            get
            {
                const string __id = "getErrorData.()Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;";
                // Invokes the Java getter virtually, so an override in a Java subclass is the one
                // that runs.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // With TransferLocalRef the wrapper takes over the returned local reference, so
                // the caller has nothing to release.
                return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ErrorObject>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
	// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='RejectAuthenticationResponse1']/method[@name='setErrorData' and count(parameter)=1 and parameter[1][@type='lorderio.elvetix.sw.belrator.implementation.services.model.ErrorObject']]"
            [Register("setErrorData", "(Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;)V", "GetSetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_Handler")]
            set
            {
                const string __id = "setErrorData.(Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Null is sent as a zero handle, which Java sees as null; otherwise the
                    // ErrorObject's own handle is passed.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps value reachable until the Java call returns, because the argument
                    // buffer holds only its raw handle.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Cached delegate for the getResultStatus connector; null until first requested.
        /// </summary>
        static Delegate cb_getResultStatus;
#pragma warning disable 0169
        /// <summary>
        /// Builds the getResultStatus callback delegate once and reuses it after that.
        /// </summary>
        static Delegate GetGetResultStatusHandler()
        {
            if (cb_getResultStatus == null)
                cb_getResultStatus = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetResultStatus);
            return cb_getResultStatus;
        }

        /// <summary>
        /// Callback for a Java call to getResultStatus: reads the managed property and returns it
        /// as a new local JNI reference.
        /// </summary>
        static IntPtr n_GetResultStatus(IntPtr jnienv, IntPtr native__this)
        {
            global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RejectAuthenticationResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RejectAuthenticationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ResultStatus);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the setResultStatus connector; null until its handler first runs.
        /// </summary>
        static Delegate cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the setResultStatus callback delegate on the first request, using the
        /// void-returning marshal shape.
        /// </summary>
        static Delegate GetSetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_Handler()
        {
            if (cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_ == null)
                cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_SetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_);
            return cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_;
        }

        /// <summary>
        /// Callback for a Java call to setResultStatus: turns the incoming handle into a
        /// CommonErrorStatusEnum peer without taking ownership and assigns it.
        /// </summary>
        static void n_SetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RejectAuthenticationResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RejectAuthenticationResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum p0 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ResultStatus = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// ResultStatus is an object reference in Java, so null is allowed and is carried as a zero
        /// handle.
        /// </summary>
        public virtual unsafe global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum ResultStatus
        {
	// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='RejectAuthenticationResponse1']/method[@name='getResultStatus' and count(parameter)=0]"
            [Register("getResultStatus", "()Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;", "GetGetResultStatusHandler")]
            get
            {
                const string __id = "getResultStatus.()Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // Wraps the returned local reference as a CommonErrorStatusEnum and takes
                // ownership of it.
                return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
	// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='RejectAuthenticationResponse1']/method[@name='setResultStatus' and count(parameter)=1 and parameter[1][@type='lorderio.elvetix.sw.belrator.implementation.services.model.CommonErrorStatusEnum']]"
            [Register("setResultStatus", "(Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;)V", "GetSetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_Handler")]
            set
            {
                const string __id = "setResultStatus.(Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Null becomes a zero handle; otherwise the cast to Java.Lang.Object gives
                    // access to the handle that is passed.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Holds value alive through the Java call so the handle passed above stays
                    // valid.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Java class handle for this type, from _members; new hides the inherited member of the
        /// same name.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Shared lookup of the Java class and its methods, used by the constructor and every
        /// accessor; the class name has to match the Java class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/implementation/services/model/RejectAuthenticationResponse1", typeof (RejectAuthenticationResponse1));
        /// <summary>
        /// Supplies this type's member table to the base class.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Reports this type's Java class handle to the base class, from the same table as
        /// class_ref.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Reports the managed type that _members has bound to the Java class.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java reference that already exists; GetObject goes through this path for
        /// returned handles, and transfer states whether the peer takes ownership.
        /// </summary>
        protected RejectAuthenticationResponse1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

    }
}
