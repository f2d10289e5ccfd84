/*
 * Exposes a Java status object to managed code as five read-write properties: a string Idc, three
 * contactless payment flags and a State object. No value is stored on the managed side; every
 * getter and setter crosses JNI to the matching Java getX, isX or setX method. These calls go
 * through the shared _members table, which caches method IDs under name-plus-signature keys. Each
 * property also has a static handler and n_ callback pair so that Java calls to these methods can
 * reach a managed subclass that overrides the property. The public no-argument constructor creates
 * a new Java instance, and the protected one wraps an existing reference.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using Android.Runtime;
using Java.Interop;
using Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model;

namespace Lorderio.Elvetix.SW.Belrator.Model
{
    /// <summary>
    /// DoNotGenerateAcw = true means no Java class is emitted for this type; it binds the existing
    /// Java class of this name instead.
    /// </summary>
    [Register("lorderio/elvetix/sw/belrator/model/SDKStatus", DoNotGenerateAcw = true)]
    public class SDKStatus : global::Java.Lang.Object
    {
        /// <summary>
        /// Raw JNI class handle; new hides the member of the same name on the base class.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <java-name>
        /// getIdc
        /// </java-name>
        public virtual unsafe string Idc {
            // The third argument names the static method that returns the callback delegate; it
            // must match GetGetIdcHandler exactly because it is looked up by name.
            [Register ("getIdc", "()Ljava/lang/String;", "GetGetIdcHandler")]
            get {
                const string __id = "getIdc.()Ljava/lang/String;";
                try {
                    JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // The returned local reference is consumed here: its text is copied into a
                    // .NET string and the reference is freed.
                    return Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [Register ("setIdc", "(Ljava/lang/String;)V", "GetSetIdc_Ljava_lang_String_Handler")]
            set {
                const string __id = "setIdc.(Ljava/lang/String;)V";
                // A new local reference for the Java call, freed in the finally block so an
                // exception from setIdc cannot leave it behind.
                IntPtr native_value = Android.Runtime.JNIEnv.NewString (value);
                try {
                    // One slot per Java parameter; stackalloc keeps the argument array on the
                    // stack for this call only, which is why the accessor is unsafe.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Created lazily and then reused; the getter and setter each have their own field and
        /// handler.
        /// </summary>
        static Delegate cb_getIdc;
#pragma warning disable 0169
        /// <summary>
        /// Returns the delegate Java registers for getIdc; the cast fixes its shape as (JNIEnv,
        /// this) returning a string handle.
        /// </summary>
        static Delegate GetGetIdcHandler ()
        {
            if (cb_getIdc == null)
                cb_getIdc = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIdc);
            return cb_getIdc;
        }

        /// <summary>
        /// Runs when Java calls getIdc on an object backed by a managed instance. It finds that
        /// instance without taking over the reference, reads the virtual Idc, and returns a new
        /// Java string as a local reference.
        /// </summary>
        static IntPtr n_GetIdc (IntPtr jnienv, IntPtr native__this)
        {
            global::Lorderio.Elvetix.SW.Belrator.Model.SDKStatus __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Model.SDKStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return Android.Runtime.JNIEnv.NewString (__this.Idc);
        }
#pragma warning restore 0169

        static Delegate cb_setIdc_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetIdc_Ljava_lang_String_Handler ()
        {
            if (cb_setIdc_Ljava_lang_String_ == null)
                cb_setIdc_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetIdc_Ljava_lang_String_);
            return cb_setIdc_Ljava_lang_String_;
        }

        /// <summary>
        /// Counterpart of n_GetIdc: the incoming string is copied with DoNotTransfer because Java
        /// still owns the reference, then assigned through the virtual setter.
        /// </summary>
        static void n_SetIdc_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Lorderio.Elvetix.SW.Belrator.Model.SDKStatus __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Model.SDKStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Idc = p0;
        }
#pragma warning restore 0169

        /// <java-name>
        /// isMbContactlessAlwaysRequirePin
        /// </java-name>
        public virtual unsafe bool MbContactlessAlwaysRequirePin {
            [Register ("isMbContactlessAlwaysRequirePin", "()Z", "GetIsMbContactlessAlwaysRequirePinHandler")]
            get {
                // ()Z means no arguments and a JNI boolean result; the is prefix is part of the
                // Java getter's name.
                const string __id = "isMbContactlessAlwaysRequirePin.()Z";
                try {
                    bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                    return __rm;
                } finally {
                }
            }
            [Register ("setMbContactlessAlwaysRequirePin", "(Z)V", "GetSetMbContactlessAlwaysRequirePin_ZHandler")]
            set {
                // (Z)V takes one boolean and returns void.
                const string __id = "setMbContactlessAlwaysRequirePin.(Z)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A bool argument needs no local reference, so unlike the string and object
                    // setters nothing is freed in finally.
                    __args [0] = new JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// The handler and callback pairs below follow the Idc pattern with bool in place of a
        /// string handle, so no conversion is needed in either direction.
        /// </summary>
        static Delegate cb_isMbContactlessAlwaysRequirePin;
#pragma warning disable 0169
        static Delegate GetIsMbContactlessAlwaysRequirePinHandler ()
        {
            if (cb_isMbContactlessAlwaysRequirePin == null)
                cb_isMbContactlessAlwaysRequirePin = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsMbContactlessAlwaysRequirePin);
            return cb_isMbContactlessAlwaysRequirePin;
        }

        /// <summary>
        /// Reads the virtual property, so an override in a managed subclass is what Java sees.
        /// </summary>
        static bool n_IsMbContactlessAlwaysRequirePin (IntPtr jnienv, IntPtr native__this)
        {
            global::Lorderio.Elvetix.SW.Belrator.Model.SDKStatus __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Model.SDKStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.MbContactlessAlwaysRequirePin;
        }
#pragma warning restore 0169

        static Delegate cb_setMbContactlessAlwaysRequirePin_Z;
#pragma warning disable 0169
        static Delegate GetSetMbContactlessAlwaysRequirePin_ZHandler ()
        {
            if (cb_setMbContactlessAlwaysRequirePin_Z == null)
                cb_setMbContactlessAlwaysRequirePin_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetMbContactlessAlwaysRequirePin_Z);
            return cb_setMbContactlessAlwaysRequirePin_Z;
        }

        /// <summary>
        /// Java's boolean arrives already converted to bool and is passed straight to the virtual
        /// setter.
        /// </summary>
        static void n_SetMbContactlessAlwaysRequirePin_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::Lorderio.Elvetix.SW.Belrator.Model.SDKStatus __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Model.SDKStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.MbContactlessAlwaysRequirePin = p0;
        }
#pragma warning restore 0169

        /// <java-name>
        /// isMbContactlessLockedScreenPayments
        /// </java-name>
        public virtual unsafe bool MbContactlessLockedScreenPayments {
            [Register ("isMbContactlessLockedScreenPayments", "()Z", "GetIsMbContactlessLockedScreenPaymentsHandler")]
            get {
                // Same pattern as MbContactlessAlwaysRequirePin, keyed on
                // isMbContactlessLockedScreenPayments with signature ()Z.
                const string __id = "isMbContactlessLockedScreenPayments.()Z";
                try {
                    bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                    return __rm;
                } finally {
                }
            }
            [Register ("setMbContactlessLockedScreenPayments", "(Z)V", "GetSetMbContactlessLockedScreenPayments_ZHandler")]
            set {
                // Signature (Z)V again; the bool is packed straight into the single argument slot.
                const string __id = "setMbContactlessLockedScreenPayments.(Z)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Handler and callback for isMbContactlessLockedScreenPayments; a handler name that
        /// differs from the one in the Register attribute breaks the Java-to-managed path for this
        /// getter.
        /// </summary>
        static Delegate cb_isMbContactlessLockedScreenPayments;
#pragma warning disable 0169
        static Delegate GetIsMbContactlessLockedScreenPaymentsHandler ()
        {
            if (cb_isMbContactlessLockedScreenPayments == null)
                cb_isMbContactlessLockedScreenPayments = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsMbContactlessLockedScreenPayments);
            return cb_isMbContactlessLockedScreenPayments;
        }

        /// <summary>
        /// Java-side entry for the getter: resolves the managed instance from the raw this handle,
        /// then reads the virtual property.
        /// </summary>
        static bool n_IsMbContactlessLockedScreenPayments (IntPtr jnienv, IntPtr native__this)
        {
            global::Lorderio.Elvetix.SW.Belrator.Model.SDKStatus __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Model.SDKStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.MbContactlessLockedScreenPayments;
        }
#pragma warning restore 0169

        static Delegate cb_setMbContactlessLockedScreenPayments_Z;
#pragma warning disable 0169
        static Delegate GetSetMbContactlessLockedScreenPayments_ZHandler ()
        {
            if (cb_setMbContactlessLockedScreenPayments_Z == null)
                cb_setMbContactlessLockedScreenPayments_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetMbContactlessLockedScreenPayments_Z);
            return cb_setMbContactlessLockedScreenPayments_Z;
        }

        static void n_SetMbContactlessLockedScreenPayments_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::Lorderio.Elvetix.SW.Belrator.Model.SDKStatus __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Model.SDKStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.MbContactlessLockedScreenPayments = p0;
        }
#pragma warning restore 0169

        /// <java-name>
        /// isMbContactlessPaymentsEnabled
        /// </java-name>
        public virtual unsafe bool MbContactlessPaymentsEnabled {
            [Register ("isMbContactlessPaymentsEnabled", "()Z", "GetIsMbContactlessPaymentsEnabledHandler")]
            get {
                // Reads the flag from the Java object on each access; nothing is cached in managed
                // code.
                const string __id = "isMbContactlessPaymentsEnabled.()Z";
                try {
                    bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                    return __rm;
                } finally {
                }
            }
            [Register ("setMbContactlessPaymentsEnabled", "(Z)V", "GetSetMbContactlessPaymentsEnabled_ZHandler")]
            set {
                // Writes the flag into the Java object; Java code sees the change at once because
                // there is no managed copy.
                const string __id = "setMbContactlessPaymentsEnabled.(Z)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Same handler and callback layout as the other flags: Func&lt;IntPtr, IntPtr, bool&gt;
        /// for the getter, Action&lt;IntPtr, IntPtr, bool&gt; for the setter.
        /// </summary>
        static Delegate cb_isMbContactlessPaymentsEnabled;
#pragma warning disable 0169
        static Delegate GetIsMbContactlessPaymentsEnabledHandler ()
        {
            if (cb_isMbContactlessPaymentsEnabled == null)
                cb_isMbContactlessPaymentsEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsMbContactlessPaymentsEnabled);
            return cb_isMbContactlessPaymentsEnabled;
        }

        static bool n_IsMbContactlessPaymentsEnabled (IntPtr jnienv, IntPtr native__this)
        {
            global::Lorderio.Elvetix.SW.Belrator.Model.SDKStatus __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Model.SDKStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.MbContactlessPaymentsEnabled;
        }
#pragma warning restore 0169

        static Delegate cb_setMbContactlessPaymentsEnabled_Z;
#pragma warning disable 0169
        static Delegate GetSetMbContactlessPaymentsEnabled_ZHandler ()
        {
            if (cb_setMbContactlessPaymentsEnabled_Z == null)
                cb_setMbContactlessPaymentsEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetMbContactlessPaymentsEnabled_Z);
            return cb_setMbContactlessPaymentsEnabled_Z;
        }

        static void n_SetMbContactlessPaymentsEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::Lorderio.Elvetix.SW.Belrator.Model.SDKStatus __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Model.SDKStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.MbContactlessPaymentsEnabled = p0;
        }
#pragma warning restore 0169

        /// <java-name>
        /// getState
        /// </java-name>
        public virtual unsafe StateValmeLixEnum State {
            // The L...; form in the signature names an object return type; the class path there
            // must match the Java class exactly or the method lookup fails.
            [Register ("getState", "()Lsibs/elvetix/sw/belrator/implementation/services/model/StateValmeLixEnum;", "GetGetStateHandler")]
            get {
                const string __id = "getState.()Lsibs/elvetix/sw/belrator/implementation/services/model/StateValmeLixEnum;";
                try {
                    JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // GetObject returns the managed wrapper for the returned Java object, taking
                    // over its local reference.
                    return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.StateValmeLixEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [Register ("setState", "(Lsibs/elvetix/sw/belrator/implementation/services/model/StateValmeLixEnum;)V", "GetSetState_Lsibs_elvetix_sw_belrator_implementation_services_model_StateValmeLixEnum_Handler")]
            set {
                const string __id = "setState.(Lsibs/elvetix/sw/belrator/implementation/services/model/StateValmeLixEnum;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null value is sent as a null JNI reference (IntPtr.Zero); otherwise the
                    // Java handle held by the wrapper is passed.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps value reachable until the Java call has returned, so its handle cannot
                    // be released by a finalizer while Java is using it.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// The State callbacks move object handles rather than primitives, so both directions need
        /// wrapping: ToLocalJniHandle outbound, GetObject inbound.
        /// </summary>
        static Delegate cb_getState;
#pragma warning disable 0169
        static Delegate GetGetStateHandler ()
        {
            if (cb_getState == null)
                cb_getState = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetState);
            return cb_getState;
        }

        /// <summary>
        /// ToLocalJniHandle gives Java a new local reference to the Java peer of the managed state
        /// object, which Java receives as its return value.
        /// </summary>
        static IntPtr n_GetState (IntPtr jnienv, IntPtr native__this)
        {
            global::Lorderio.Elvetix.SW.Belrator.Model.SDKStatus __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Model.SDKStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return Android.Runtime.JNIEnv.ToLocalJniHandle (__this.State);
        }
#pragma warning restore 0169

        static Delegate cb_setState_Lsibs_elvetix_sw_belrator_implementation_services_model_StateValmeLixEnum_;
#pragma warning disable 0169
        static Delegate GetSetState_Lsibs_elvetix_sw_belrator_implementation_services_model_StateValmeLixEnum_Handler ()
        {
            if (cb_setState_Lsibs_elvetix_sw_belrator_implementation_services_model_StateValmeLixEnum_ == null)
                cb_setState_Lsibs_elvetix_sw_belrator_implementation_services_model_StateValmeLixEnum_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetState_Lsibs_elvetix_sw_belrator_implementation_services_model_StateValmeLixEnum_);
            return cb_setState_Lsibs_elvetix_sw_belrator_implementation_services_model_StateValmeLixEnum_;
        }

        static void n_SetState_Lsibs_elvetix_sw_belrator_implementation_services_model_StateValmeLixEnum_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Lorderio.Elvetix.SW.Belrator.Model.SDKStatus __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Model.SDKStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the incoming Java state object without taking its reference, since Java still
            // owns it.
            StateValmeLixEnum p0 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.StateValmeLixEnum> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.State = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Built once from this Java class name; every getter, setter and the constructor resolve
        /// their method IDs through it.
        /// </summary>
        static readonly JniPeerMembers _members =  new XAPeerMembers ("lorderio/elvetix/sw/belrator/model/SDKStatus", typeof (SDKStatus));

        /// <summary>
        /// JniPeerMembers, ThresholdClass and ThresholdType all read _members, so the base class
        /// dispatches against this Java class and managed type.
        /// </summary>
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members;}
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle;}
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType;}
        }

        /// <summary>
        /// Wraps an existing Java reference; transfer says whether this wrapper takes ownership of
        /// it.
        /// </summary>
        protected SDKStatus(IntPtr javaReference, JniHandleOwnership transfer) 
            : base(javaReference, transfer){}

        [Register(".ctor", "()V", "")]
        public unsafe SDKStatus() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle already set here means the Java object exists, so no new one is created.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;
            try {
                // Passing GetType() rather than typeof(SDKStatus) lets a managed subclass get a
                // Java object of its own registered class.
                JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
                // The local reference from StartCreateInstance is handed to this object, which
                // holds its own reference to the Java instance from then on.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Completes creation of the Java instance with the ()V constructor; it follows
                // SetHandle so the managed peer is already bound when that runs.
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }
    }
}
