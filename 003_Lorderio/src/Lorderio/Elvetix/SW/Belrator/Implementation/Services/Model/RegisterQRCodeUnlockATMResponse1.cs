/*
 * Wraps an existing Java object so managed code can read and write its two values, ErrorData (an
 * ErrorObject) and ResultStatus (a CommonErrorStatusEnum), by calling the Java getters and setters
 * through JNI. Each managed property accessor looks up its Java method by a "name.signature" id in
 * the shared static _members table and invokes it on this object's Handle. In the other direction,
 * the static Get…Handler methods build and cache delegates to the n_… callbacks named in the
 * Register attributes; those callbacks turn raw JNI handles back into managed peers and go through
 * the same properties. The constructor has to attach a Java instance first, because every accessor
 * works on Handle.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model
{
    /// <summary>
    /// Binds this managed type to the named Java class; DoNotGenerateAcw = true means no Android
    /// callable wrapper is emitted for it, so the Java class must already exist at run time.
    /// </summary>
    [Register(@"lorderio/elvetix/sw/belrator/implementation/services/model/RegisterQRCodeUnlockATMResponse1", DoNotGenerateAcw = true)]
    public class RegisterQRCodeUnlockATMResponse1 : Java.Lang.Object
    {

        /// <summary>
        /// Creates a new Java instance through its no-argument constructor and attaches it to this
        /// peer.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe RegisterQRCodeUnlockATMResponse1() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java object is already attached to this peer, so creating
            // another one here would leave two Java objects for one managed wrapper.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // Allocates the Java object for the runtime type from GetType() rather than the
                // declared type, so a managed subclass is looked up under its own registration.
                var __rm = _members.InstanceMethods.StartCreateInstance(@"()V", GetType(), null);
                // TransferLocalRef hands the local reference to the peer, which then owns it and
                // releases the local one; the handle must be set before FinishCreateInstance
                // below.
                SetHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java "()V" constructor on the allocated object; it passes this, so it
                // only works once SetHandle has stored the handle.
                _members.InstanceMethods.FinishCreateInstance(@"()V", this, null);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Cached connector delegate for getErrorData; null until GetGetErrorDataHandler first
        /// runs, then reused.
        /// </summary>
        static Delegate cb_getErrorData;
#pragma warning disable 0169
        /// <summary>
        /// Connector named in the getErrorData Register attribute: builds the delegate to
        /// n_GetErrorData on the first request and returns the same instance on every later
        /// request.
        /// </summary>
        static Delegate GetGetErrorDataHandler()
        {
            if (cb_getErrorData == null)
                cb_getErrorData = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetErrorData);
            return cb_getErrorData;
        }

        /// <summary>
        /// Callback for a Java call to getErrorData: resolves the managed peer for native__this
        /// without taking ownership, reads ErrorData and returns a new local JNI reference to the
        /// result for the Java caller.
        /// </summary>
        static IntPtr n_GetErrorData(IntPtr jnienv, IntPtr native__this)
        {
            global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterQRCodeUnlockATMResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterQRCodeUnlockATMResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ErrorData);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached connector delegate for setErrorData; null until its handler is first requested.
        /// </summary>
        static Delegate cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate to the setErrorData callback once, using the (env, this, object) to
        /// void marshal shape.
        /// </summary>
        static Delegate GetSetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_Handler()
        {
            if (cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_ == null)
                cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_SetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_);
            return cb_setErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_;
        }

        /// <summary>
        /// Callback for a Java call to setErrorData: both handles stay owned by the Java caller
        /// (DoNotTransfer), and the converted ErrorObject is stored through the managed ErrorData
        /// setter.
        /// </summary>
        static void n_SetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterQRCodeUnlockATMResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterQRCodeUnlockATMResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ErrorObject p0 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ErrorObject> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ErrorData = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Nothing is stored on the managed side; each get and each set is a separate JNI call on
        /// the Java object.
        /// </summary>
        public virtual unsafe global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ErrorObject ErrorData
        {
	// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='RegisterQRCodeUnlockATMResponse1']/method[@name='getErrorData' and count(parameter)=0]"
            [Register("getErrorData", "()Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;", "GetGetErrorDataHandler")]
            get
            {
                // The id is the Java method name and JNI signature joined by a dot, which _members
                // uses to find and cache the method.
                const string __id = "getErrorData.()Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // The returned local reference goes to GetObject with TransferLocalRef, so the
                // wrapper takes it over and the caller has nothing to release.
                return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ErrorObject>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
	// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='RegisterQRCodeUnlockATMResponse1']/method[@name='setErrorData' and count(parameter)=1 and parameter[1][@type='lorderio.elvetix.sw.belrator.implementation.services.model.ErrorObject']]"
            [Register("setErrorData", "(Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;)V", "GetSetErrorData_Lsibs_elvetix_sw_belrator_implementation_services_model_ErrorObject_Handler")]
            set
            {
                const string __id = "setErrorData.(Lsibs/elvetix/sw/belrator/implementation/services/model/ErrorObject;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null value is sent as a zero handle, which Java receives as null;
                    // otherwise the cast to Java.Lang.Object gives access to the JNI handle.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps value reachable until the Java call has returned, because only its raw
                    // handle is in the argument buffer and collecting the wrapper could release
                    // that reference mid-call.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Cached connector delegate for getResultStatus; null until first requested.
        /// </summary>
        static Delegate cb_getResultStatus;
#pragma warning disable 0169
        /// <summary>
        /// Builds the getResultStatus callback delegate on the first request and then hands back
        /// the cached one.
        /// </summary>
        static Delegate GetGetResultStatusHandler()
        {
            if (cb_getResultStatus == null)
                cb_getResultStatus = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetResultStatus);
            return cb_getResultStatus;
        }

        /// <summary>
        /// Callback for a Java call to getResultStatus: looks up the managed peer, reads
        /// ResultStatus and returns it as a new local JNI reference.
        /// </summary>
        static IntPtr n_GetResultStatus(IntPtr jnienv, IntPtr native__this)
        {
            global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterQRCodeUnlockATMResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterQRCodeUnlockATMResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ResultStatus);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached connector delegate for setResultStatus; null until its handler is first
        /// requested.
        /// </summary>
        static Delegate cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate for the setResultStatus callback once, with the same (env, this,
        /// object) to void shape as the ErrorData setter.
        /// </summary>
        static Delegate GetSetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_Handler()
        {
            if (cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_ == null)
                cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_SetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_);
            return cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_;
        }

        /// <summary>
        /// Callback for a Java call to setResultStatus: converts the incoming handle to a
        /// CommonErrorStatusEnum peer without taking ownership, then assigns it through the managed
        /// property.
        /// </summary>
        static void n_SetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterQRCodeUnlockATMResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RegisterQRCodeUnlockATMResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum p0 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ResultStatus = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// ResultStatus is an object reference on the Java side, so it can be null and is moved
        /// across JNI exactly like ErrorData.
        /// </summary>
        public virtual unsafe global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum ResultStatus
        {
	// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='RegisterQRCodeUnlockATMResponse1']/method[@name='getResultStatus' and count(parameter)=0]"
            [Register("getResultStatus", "()Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;", "GetGetResultStatusHandler")]
            get
            {
                const string __id = "getResultStatus.()Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;";
                // Invokes the Java getter virtually, so an override in a Java subclass is the one
                // that runs.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
	// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='RegisterQRCodeUnlockATMResponse1']/method[@name='setResultStatus' and count(parameter)=1 and parameter[1][@type='lorderio.elvetix.sw.belrator.implementation.services.model.CommonErrorStatusEnum']]"
            [Register("setResultStatus", "(Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;)V", "GetSetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_Handler")]
            set
            {
                const string __id = "setResultStatus.(Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Null becomes a zero handle; any other value contributes its current JNI
                    // handle.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Holds value alive until InvokeVirtualVoidMethod returns, since Java is only
                    // given its handle.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Handle of the Java class for this type, taken from _members; the new modifier hides the
        /// base class member of the same name.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Single shared lookup of the Java class and its methods, used by the constructor and
        /// every accessor; the class name string has to match the Java class for lookups to
        /// succeed.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/implementation/services/model/RegisterQRCodeUnlockATMResponse1", typeof (RegisterQRCodeUnlockATMResponse1));
        /// <summary>
        /// Gives the base Java.Lang.Object this type's member table instead of the one inherited
        /// from Java.Lang.Object.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Reports this type's Java class handle to the base class, from the same _members table as
        /// class_ref.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Reports the managed type bound to this Java class, as recorded in _members.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java reference that already exists; transfer states whether the peer takes
        /// ownership. GetObject goes through this path when it turns a returned handle into a
        /// managed object.
        /// </summary>
        protected RegisterQRCodeUnlockATMResponse1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

    }
}
