/*
 * Wraps a Java object that holds an id string, three contactless flags, a state object and two
 * more strings, so managed code can read and write them as properties. Each property accessor
 * calls the matching Java virtual method through the shared _members table, turning strings into
 * JNI local references and back, and passing objects by handle. Calls also go the other way: each
 * static n_ method is a JNI entry point that finds the managed peer for the Java "this" and
 * forwards to the virtual property, so a managed subclass override runs when Java calls the
 * method. The Get...Handler methods named in the Register attributes create those callback
 * delegates on first request and then reuse them. Every member depends on the static _members
 * table, which the type's static field initializer builds before any static member is used.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model
{
    // Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ValmeLixInfoStatus']"
    [global::Android.Runtime.Register("lorderio/elvetix/sw/belrator/implementation/services/model/ValmeLixInfoStatus", DoNotGenerateAcw = true)]
    public class ValmeLixInfoStatus : global::Java.Lang.Object
    {

        /// <summary>
        /// Exposes the Java class reference held by _members to other code in this assembly that
        /// needs the raw class handle, without looking the class up again through JNI.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return ValmeLixInfoStatus._members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Returns the shared per-type member table, so the base class's invocation helpers resolve
        /// method IDs against this Java class and not against java.lang.Object.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Tells the base class which Java class this binding maps to. It returns the same class
        /// handle as class_ref, taken from _members.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Managed counterpart of ThresholdClass. It reports the managed type registered in
        /// _members, so the base class can compare it with the runtime type of an instance.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when the runtime wraps a Java instance that already exists. The transfer argument
        /// decides whether this wrapper takes ownership of javaReference or leaves it with the
        /// caller.
        /// </summary>
        protected ValmeLixInfoStatus(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        // Metadata.xml XPath constructor reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ValmeLixInfoStatus']/constructor[@name='ValmeLixInfoStatus' and count(parameter)=0]"
        [Register(".ctor", "()V", "")]
        public unsafe ValmeLixInfoStatus() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle is already present when the Java side created the object first and the
            // runtime is attaching this managed peer. Returning here avoids creating a second Java
            // object for one managed instance.
            if (Handle != IntPtr.Zero)
                return;

            try
            {

                // Allocates the Java object for the no-argument constructor signature. Passing
                // GetType() lets a managed subclass be created as its own Java class rather than
                // as the base class.
                var __id = (_members.InstanceMethods).StartCreateInstance("()V", this.GetType(), null);
                // The handle from StartCreateInstance is a local reference. TransferLocalRef lets
                // SetHandle take it over and manage its lifetime, and this must happen before
                // FinishCreateInstance uses this instance.
                SetHandle(__id.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor on the object already allocated, so the Java fields
                // are initialized only after this call returns.
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Cached callback delegate for getIdc. It stays null until the runtime first asks for the
        /// handler.
        /// </summary>
        static Delegate? cb_getIdc;
#pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute on the Idc getter. The runtime calls it to bind the Java
        /// method to n_GetIdc, and the delegate is created once and then reused.
        /// </summary>
        static Delegate GetGetIdcHandler()
        {
            if (cb_getIdc == null)
                cb_getIdc = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetIdc);
            return cb_getIdc;
        }

        /// <summary>
        /// JNI entry point for getIdc. Java supplies its environment pointer and its own reference
        /// to the object, and the managed peer is looked up from that reference.
        /// </summary>
        static IntPtr n_GetIdc(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer is used because the Java caller still owns native__this, so the
            // wrapper must not delete it.
            var __this = global::Java.Lang.Object.GetObject<ValmeLixInfoStatus>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Returns a new local Java string holding the managed value, and Java takes it as the
            // method result.
            return JNIEnv.NewString(__this.Idc);
        }
#pragma warning restore 0169

        static Delegate? cb_setIdc_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetIdc_Ljava_lang_String_Handler()
        {
            if (cb_setIdc_Ljava_lang_String_ == null)
                cb_setIdc_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetIdc_Ljava_lang_String_);
            return cb_setIdc_Ljava_lang_String_;
        }

        /// <summary>
        /// JNI entry point for setIdc. It converts the Java string argument and stores it through
        /// the virtual property, so a managed override of the setter runs.
        /// </summary>
        static void n_SetIdc_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<ValmeLixInfoStatus>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The caller owns native_p0, so it is read without being released.
            var p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.Idc = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Idc accessors call the Java getIdc and setIdc methods virtually, so an override in a
        /// Java or managed subclass is the code that actually runs.
        /// </summary>
        public virtual unsafe string? Idc
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ValmeLixInfoStatus']/method[@name='getIdc' and count(parameter)=0]"
            [Register("getIdc", "()Ljava/lang/String;", "GetGetIdcHandler")]
            get
            {
                const string __id = "getIdc.()Ljava/lang/String;";
                try
                {
                    // The Java method returns a local reference to a java.lang.String, or a null
                    // reference.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // TransferLocalRef makes GetString release the local reference after copying
                    // the text, so repeated reads do not build up local references.
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ValmeLixInfoStatus']/method[@name='setIdc' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register("setIdc", "(Ljava/lang/String;)V", "GetSetIdc_Ljava_lang_String_Handler")]
            set
            {
                // Key of the form name.signature, which _members uses to look up and cache the
                // Java method ID.
                const string __id = "setIdc.(Ljava/lang/String;)V";
                // The Java string is created before the try block so that the finally block can
                // always release it, even if the Java call throws.
                var native_value = JNIEnv.NewString (value);
                try {
                    // One stack-allocated argument slot matches the single parameter in the
                    // signature, and it needs no freeing.
                    var __args = stackalloc JniArgumentValue[1];
                    __args [0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Releases the local string reference after the call. This keeps the JNI local
                    // reference table from growing when the setter runs many times within one
                    // native frame.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Cached delegate for the isMbContactlessAlwaysRequirePin callback. It is null until the
        /// handler is first requested.
        /// </summary>
        static Delegate? cb_isMbContactlessAlwaysRequirePin;
#pragma warning disable 0169
        /// <summary>
        /// Handler named by the getter's Register attribute. A boolean result crosses JNI as a
        /// plain value, so the delegate is typed Func&lt;IntPtr, IntPtr, bool&gt;.
        /// </summary>
        static Delegate GetIsMbContactlessAlwaysRequirePinHandler()
        {
            if (cb_isMbContactlessAlwaysRequirePin == null)
                cb_isMbContactlessAlwaysRequirePin = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsMbContactlessAlwaysRequirePin);
            return cb_isMbContactlessAlwaysRequirePin;
        }

        /// <summary>
        /// JNI entry point for the getter. It forwards to the managed property, so an override in a
        /// managed subclass supplies the answer Java sees.
        /// </summary>
        static bool n_IsMbContactlessAlwaysRequirePin(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<ValmeLixInfoStatus>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.MbContactlessAlwaysRequirePin;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the setter callback, named after the boolean JNI signature (Z).
        /// </summary>
        static Delegate? cb_setMbContactlessAlwaysRequirePin_Z;
#pragma warning disable 0169
        static Delegate GetSetMbContactlessAlwaysRequirePin_ZHandler()
        {
            if (cb_setMbContactlessAlwaysRequirePin_Z == null)
                cb_setMbContactlessAlwaysRequirePin_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_SetMbContactlessAlwaysRequirePin_Z);
            return cb_setMbContactlessAlwaysRequirePin_Z;
        }

        /// <summary>
        /// JNI entry point for the setter. The boolean arrives by value, so there is no reference
        /// to convert or release.
        /// </summary>
        static void n_SetMbContactlessAlwaysRequirePin_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            var __this = global::Java.Lang.Object.GetObject<ValmeLixInfoStatus>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.MbContactlessAlwaysRequirePin = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Maps the Java boolean getter, whose name starts with "is", and its setter onto one
        /// managed property.
        /// </summary>
        public virtual unsafe bool MbContactlessAlwaysRequirePin
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ValmeLixInfoStatus']/method[@name='isMbContactlessAlwaysRequirePin' and count(parameter)=0]"
            [Register("isMbContactlessAlwaysRequirePin", "()Z", "GetIsMbContactlessAlwaysRequirePinHandler")]
            get
            {
                const string __id = "isMbContactlessAlwaysRequirePin.()Z";
                try
                {
                    // The jboolean from Java arrives already converted to a managed bool.
                    var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ValmeLixInfoStatus']/method[@name='setMbContactlessAlwaysRequirePin' and count(parameter)=1 and parameter[1][@type='boolean']]"
            [Register("setMbContactlessAlwaysRequirePin", "(Z)V", "GetSetMbContactlessAlwaysRequirePin_ZHandler")]
            set
            {
                const string __id = "setMbContactlessAlwaysRequirePin.(Z)V";
                try
                {
                    var __args = stackalloc JniArgumentValue[1];
                    // The bool is stored in the argument slot by value. Unlike the string setters,
                    // this leaves no local reference to clean up in finally.
                    __args[0] = new JniArgumentValue(value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached delegate for the isMbContactlessLockedScreenPayments callback. It is filled on
        /// the first call to its handler.
        /// </summary>
        static Delegate? cb_isMbContactlessLockedScreenPayments;
#pragma warning disable 0169
        /// <summary>
        /// Handler named by the Register attribute on the MbContactlessLockedScreenPayments getter,
        /// and it follows the same lazy pattern as the other flags.
        /// </summary>
        static Delegate GetIsMbContactlessLockedScreenPaymentsHandler()
        {
            if (cb_isMbContactlessLockedScreenPayments == null)
                cb_isMbContactlessLockedScreenPayments = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsMbContactlessLockedScreenPayments);
            return cb_isMbContactlessLockedScreenPayments;
        }

        /// <summary>
        /// Java-to-managed path for the getter. It resolves the peer without taking ownership of
        /// the caller's reference.
        /// </summary>
        static bool n_IsMbContactlessLockedScreenPayments(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<ValmeLixInfoStatus>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.MbContactlessLockedScreenPayments;
        }
#pragma warning restore 0169

        static Delegate? cb_setMbContactlessLockedScreenPayments_Z;
#pragma warning disable 0169
        static Delegate GetSetMbContactlessLockedScreenPayments_ZHandler()
        {
            if (cb_setMbContactlessLockedScreenPayments_Z == null)
                cb_setMbContactlessLockedScreenPayments_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_SetMbContactlessLockedScreenPayments_Z);
            return cb_setMbContactlessLockedScreenPayments_Z;
        }

        /// <summary>
        /// Java-to-managed path for the setter. It stores the incoming boolean through the virtual
        /// property.
        /// </summary>
        static void n_SetMbContactlessLockedScreenPayments_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            var __this = global::Java.Lang.Object.GetObject<ValmeLixInfoStatus>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.MbContactlessLockedScreenPayments = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Second contactless flag. Reads and writes pass straight through to the Java methods, and
        /// nothing is cached on the managed side.
        /// </summary>
        public virtual unsafe bool MbContactlessLockedScreenPayments
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ValmeLixInfoStatus']/method[@name='isMbContactlessLockedScreenPayments' and count(parameter)=0]"
            [Register("isMbContactlessLockedScreenPayments", "()Z", "GetIsMbContactlessLockedScreenPaymentsHandler")]
            get
            {
                const string __id = "isMbContactlessLockedScreenPayments.()Z";
                try
                {
                    // Each read calls Java, so a value changed on the Java side is seen right
                    // away.
                    var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ValmeLixInfoStatus']/method[@name='setMbContactlessLockedScreenPayments' and count(parameter)=1 and parameter[1][@type='boolean']]"
            [Register("setMbContactlessLockedScreenPayments", "(Z)V", "GetSetMbContactlessLockedScreenPayments_ZHandler")]
            set
            {
                const string __id = "setMbContactlessLockedScreenPayments.(Z)V";
                try
                {
                    var __args = stackalloc JniArgumentValue[1];
                    // The value is passed directly as the single boolean argument of the (Z)V
                    // signature.
                    __args[0] = new JniArgumentValue(value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached delegate for the isMbContactlessPaymentsEnabled callback.
        /// </summary>
        static Delegate? cb_isMbContactlessPaymentsEnabled;
#pragma warning disable 0169
        static Delegate GetIsMbContactlessPaymentsEnabledHandler()
        {
            if (cb_isMbContactlessPaymentsEnabled == null)
                cb_isMbContactlessPaymentsEnabled = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsMbContactlessPaymentsEnabled);
            return cb_isMbContactlessPaymentsEnabled;
        }

        /// <summary>
        /// JNI entry point for isMbContactlessPaymentsEnabled. It forwards to the managed property.
        /// </summary>
        static bool n_IsMbContactlessPaymentsEnabled(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<ValmeLixInfoStatus>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.MbContactlessPaymentsEnabled;
        }
#pragma warning restore 0169

        static Delegate? cb_setMbContactlessPaymentsEnabled_Z;
#pragma warning disable 0169
        static Delegate GetSetMbContactlessPaymentsEnabled_ZHandler()
        {
            if (cb_setMbContactlessPaymentsEnabled_Z == null)
                cb_setMbContactlessPaymentsEnabled_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_SetMbContactlessPaymentsEnabled_Z);
            return cb_setMbContactlessPaymentsEnabled_Z;
        }

        /// <summary>
        /// JNI entry point for setMbContactlessPaymentsEnabled. It writes the boolean through the
        /// virtual property.
        /// </summary>
        static void n_SetMbContactlessPaymentsEnabled_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            var __this = global::Java.Lang.Object.GetObject<ValmeLixInfoStatus>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.MbContactlessPaymentsEnabled = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Third contactless flag. It uses the same get and set path as the other two flags, with
        /// its own method keys.
        /// </summary>
        public virtual unsafe bool MbContactlessPaymentsEnabled
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ValmeLixInfoStatus']/method[@name='isMbContactlessPaymentsEnabled' and count(parameter)=0]"
            [Register("isMbContactlessPaymentsEnabled", "()Z", "GetIsMbContactlessPaymentsEnabledHandler")]
            get
            {
                const string __id = "isMbContactlessPaymentsEnabled.()Z";
                try
                {
                    // A virtual boolean call, so an override of isMbContactlessPaymentsEnabled in
                    // a Java subclass is honored.
                    var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ValmeLixInfoStatus']/method[@name='setMbContactlessPaymentsEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
            [Register("setMbContactlessPaymentsEnabled", "(Z)V", "GetSetMbContactlessPaymentsEnabled_ZHandler")]
            set
            {
                const string __id = "setMbContactlessPaymentsEnabled.(Z)V";
                try
                {
                    var __args = stackalloc JniArgumentValue[1];
                    // The boolean argument is wrapped by value, with no reference to release
                    // afterwards.
                    __args[0] = new JniArgumentValue(value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached delegate for the getState callback, which returns an object handle rather than a
        /// string.
        /// </summary>
        static Delegate? cb_getState;
#pragma warning disable 0169
        static Delegate GetGetStateHandler()
        {
            if (cb_getState == null)
                cb_getState = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetState);
            return cb_getState;
        }

        /// <summary>
        /// JNI entry point for getState. Its return value is a JNI handle to the Java object behind
        /// the managed State value.
        /// </summary>
        static IntPtr n_GetState(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<ValmeLixInfoStatus>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // ToLocalJniHandle gives Java a new local reference to the peer's Java object, and
            // Java takes it as the method result.
            return JNIEnv.ToLocalJniHandle(__this.State);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the setState callback. Its name is built from the parameter's JNI
        /// type signature.
        /// </summary>
        static Delegate? cb_setState_Lsibs_elvetix_sw_belrator_implementation_services_model_StateValmeLixEnum_;
#pragma warning disable 0169
        static Delegate GetSetState_Lsibs_elvetix_sw_belrator_implementation_services_model_StateValmeLixEnum_Handler()
        {
            if (cb_setState_Lsibs_elvetix_sw_belrator_implementation_services_model_StateValmeLixEnum_ == null)
                cb_setState_Lsibs_elvetix_sw_belrator_implementation_services_model_StateValmeLixEnum_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetState_Lsibs_elvetix_sw_belrator_implementation_services_model_StateValmeLixEnum_);
            return cb_setState_Lsibs_elvetix_sw_belrator_implementation_services_model_StateValmeLixEnum_;
        }

        /// <summary>
        /// JNI entry point for setState. It wraps the incoming Java object and assigns it through
        /// the virtual property.
        /// </summary>
        static void n_SetState_Lsibs_elvetix_sw_belrator_implementation_services_model_StateValmeLixEnum_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<ValmeLixInfoStatus>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Gets or creates the managed wrapper for the Java state object, and leaves ownership
            // of native_p0 with the caller.
            var p0 = global::Java.Lang.Object.GetObject<StateValmeLixEnum>(native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.State = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// StateValmeLixEnum is a wrapper around a Java object, not a C# enum, so it can be null and
        /// is passed by handle.
        /// </summary>
        public virtual unsafe global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.StateValmeLixEnum? State
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ValmeLixInfoStatus']/method[@name='getState' and count(parameter)=0]"
            [Register("getState", "()Lsibs/elvetix/sw/belrator/implementation/services/model/StateValmeLixEnum;", "GetGetStateHandler")]
            get
            {
                // The key carries the full return type signature, so the method ID is found by
                // both name and type.
                const string __id = "getState.()Lsibs/elvetix/sw/belrator/implementation/services/model/StateValmeLixEnum;";
                try
                {
                    // Returns a local reference to the state object, or a null reference.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // TransferLocalRef hands the local reference to GetObject, which returns the
                    // existing peer if one is registered for that Java object or else creates a
                    // wrapper.
                    return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.StateValmeLixEnum>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ValmeLixInfoStatus']/method[@name='setState' and count(parameter)=1 and parameter[1][@type='lorderio.elvetix.sw.belrator.implementation.services.model.StateValmeLixEnum']]"
            [Register("setState", "(Lsibs/elvetix/sw/belrator/implementation/services/model/StateValmeLixEnum;)V", "GetSetState_Lsibs_elvetix_sw_belrator_implementation_services_model_StateValmeLixEnum_Handler")]
            set
            {
                // The key includes the parameter's type signature, and it must match the Java
                // method exactly for the lookup to succeed.
                const string __id = "setState.(Lsibs/elvetix/sw/belrator/implementation/services/model/StateValmeLixEnum;)V";
                try
                {
                    var __args = stackalloc JniArgumentValue[1];
                    // A null value is sent as a zero handle, which Java receives as null.
                    // Otherwise the wrapper's existing handle is passed, and no new reference is
                    // created.
                    __args[0] = new JniArgumentValue((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Keeps the managed wrapper reachable until the JNI call has returned, so
                    // finalization cannot release its handle while Java is still using it.
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Cached delegate for the getTdaZero callback.
        /// </summary>
        static Delegate? cb_getTdaZero;
#pragma warning disable 0169
        static Delegate GetGetTdaZeroHandler()
        {
            if (cb_getTdaZero == null)
                cb_getTdaZero = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetTdaZero);
            return cb_getTdaZero;
        }

        /// <summary>
        /// JNI entry point for getTdaZero. It returns a new local Java string built from the
        /// managed property value.
        /// </summary>
        static IntPtr n_GetTdaZero(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<ValmeLixInfoStatus>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString(__this.TdaZero);
        }
#pragma warning restore 0169

        static Delegate? cb_setTdaZero_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetTdaZero_Ljava_lang_String_Handler()
        {
            if (cb_setTdaZero_Ljava_lang_String_ == null)
                cb_setTdaZero_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetTdaZero_Ljava_lang_String_);
            return cb_setTdaZero_Ljava_lang_String_;
        }

        /// <summary>
        /// JNI entry point for setTdaZero. It converts the caller's string without releasing it,
        /// then assigns it through the virtual property.
        /// </summary>
        static void n_SetTdaZero_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<ValmeLixInfoStatus>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.TdaZero = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// TdaZero accessors follow the same string path as Idc: a local reference comes in and is
        /// released on read, and a local reference is created and deleted on write.
        /// </summary>
        public virtual unsafe string? TdaZero
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ValmeLixInfoStatus']/method[@name='getTdaZero' and count(parameter)=0]"
            [Register("getTdaZero", "()Ljava/lang/String;", "GetGetTdaZeroHandler")]
            get
            {
                const string __id = "getTdaZero.()Ljava/lang/String;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // Copies the text and releases the returned local reference in one step.
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ValmeLixInfoStatus']/method[@name='setTdaZero' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register("setTdaZero", "(Ljava/lang/String;)V", "GetSetTdaZero_Ljava_lang_String_Handler")]
            set
            {
                const string __id = "setTdaZero.(Ljava/lang/String;)V";
                // The new Java string must exist before the call and be released in finally,
                // whatever the outcome of the call.
                var native_value = JNIEnv.NewString (value);
                try {
                    var __args = stackalloc JniArgumentValue[1];
                    __args [0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Frees the local reference created for the argument, whether the Java call
                    // returned or threw.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Cached delegate for the getTokenRequestorId callback.
        /// </summary>
        static Delegate? cb_getTokenRequestorId;
#pragma warning disable 0169
        static Delegate GetGetTokenRequestorIdHandler()
        {
            if (cb_getTokenRequestorId == null)
                cb_getTokenRequestorId = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetTokenRequestorId);
            return cb_getTokenRequestorId;
        }

        /// <summary>
        /// JNI entry point for getTokenRequestorId. It forwards to the managed property, so a
        /// managed override decides the value Java receives.
        /// </summary>
        static IntPtr n_GetTokenRequestorId(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<ValmeLixInfoStatus>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString(__this.TokenRequestorId);
        }
#pragma warning restore 0169

        static Delegate? cb_setTokenRequestorId_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetTokenRequestorId_Ljava_lang_String_Handler()
        {
            if (cb_setTokenRequestorId_Ljava_lang_String_ == null)
                cb_setTokenRequestorId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetTokenRequestorId_Ljava_lang_String_);
            return cb_setTokenRequestorId_Ljava_lang_String_;
        }

        /// <summary>
        /// JNI entry point for setTokenRequestorId. The incoming string reference stays owned by
        /// the Java caller.
        /// </summary>
        static void n_SetTokenRequestorId_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<ValmeLixInfoStatus>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.TokenRequestorId = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// TokenRequestorId accessors use the same string conversion and cleanup rules as Idc and
        /// TdaZero.
        /// </summary>
        public virtual unsafe string? TokenRequestorId
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ValmeLixInfoStatus']/method[@name='getTokenRequestorId' and count(parameter)=0]"
            [Register("getTokenRequestorId", "()Ljava/lang/String;", "GetGetTokenRequestorIdHandler")]
            get
            {
                const string __id = "getTokenRequestorId.()Ljava/lang/String;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // TransferLocalRef lets GetString delete the returned local reference after it
                    // has read the text.
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ValmeLixInfoStatus']/method[@name='setTokenRequestorId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register("setTokenRequestorId", "(Ljava/lang/String;)V", "GetSetTokenRequestorId_Ljava_lang_String_Handler")]
            set
            {
                const string __id = "setTokenRequestorId.(Ljava/lang/String;)V";
                // The local Java string is created ahead of the try block so that it is always
                // deleted in finally.
                var native_value = JNIEnv.NewString (value);
                try {
                    var __args = stackalloc JniArgumentValue[1];
                    __args [0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Releases the argument's local reference, so repeated writes do not exhaust
                    // the local reference table.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Built once per type from the Java class name. It resolves the class and caches the
        /// method IDs looked up by the name.signature keys, so each method is found through JNI
        /// only on its first use.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/implementation/services/model/ValmeLixInfoStatus", typeof (ValmeLixInfoStatus));
    }
}
