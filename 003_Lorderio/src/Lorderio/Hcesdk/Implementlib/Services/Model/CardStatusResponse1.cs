/*
 * Exposes a Java card-status response object to managed code, with each property getter or setter
 * forwarding to the matching Java method through the shared _members table. Along the way it
 * converts strings, lists and enum objects across the JNI boundary and releases any local
 * references it creates. For each registered overridable member there is also a static handler
 * that lazily builds and caches a delegate, plus an n_ callback that Java calls through it. That
 * callback finds the managed peer and runs the managed member, so a managed subclass can override
 * the Java behaviour. EnablePayments is the exception: it reads and writes a Java field directly
 * rather than calling a method. An instance is bound to a Java object either by the public
 * constructor, which creates a new one, or by the protected handle constructor, which wraps an
 * existing one.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace Lorderio.Hcesdk.Implementlib.Services.Model
{
    /// <summary>
    /// DoNotGenerateAcw tells the build not to emit a Java wrapper class, because the Java class
    /// named in the first argument is the one this type binds to.
    /// </summary>
    [Register("lorderio/hcesdk/implementlib/services/model/CardStatusResponse1", DoNotGenerateAcw = true)]
    public unsafe class CardStatusResponse1 : global::Java.Lang.Object
    {
        /// <summary>
        /// Starts with no handle and then creates and binds a new Java instance through its
        /// no-argument constructor, unless a handle is already set.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe CardStatusResponse1() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle can already be present when Java created the object first and is activating
            // this managed peer; creating a second Java instance then would orphan the first.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // Passing the runtime type rather than this class lets a managed subclass create
                // an instance of its own Java type instead of the base Java class.
                JniObjectReference o = _members.InstanceMethods.StartCreateInstance("()V", ((object)(this)).GetType(), null);
                // TransferLocalRef makes this object take ownership of the new local reference, so
                // the caller must not delete it.
                SetHandle(o.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor only after the handle is bound, so callbacks made
                // during construction can find this managed peer.
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Cached delegate for the Java-to-managed getCardInfo callback; it stays null until the
        /// runtime first asks for the handler.
        /// </summary>
        static Delegate cb_getCardInfo;
#pragma warning disable 0169
        /// <summary>
        /// Named in the getter's Register attribute; the runtime calls it when registering native
        /// methods for a managed subclass, and later calls reuse the cached delegate.
        /// </summary>
        static Delegate GetGetCardInfoHandler()
        {
            if (cb_getCardInfo == null)
                cb_getCardInfo = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetCardInfo);
            return cb_getCardInfo;
        }

        /// <summary>
        /// Borrows the Java caller's reference with DoNotTransfer because that reference belongs to
        /// the caller. It then returns the managed list as a new local JNI reference for Java to
        /// use.
        /// </summary>
        static IntPtr n_GetCardInfo(IntPtr jnienv, IntPtr native__this)
        {
            CardStatusResponse1 __this = global::Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusResponse1>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaList<CardStatusInfo>.ToLocalJniHandle(__this.CardInfo);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardStatusResponse1']/method[@name='getCardInfo' and count(parameter)=0]"
        public virtual unsafe global::System.Collections.Generic.IList<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusInfo> CardInfo
        {
            // The third argument names the handler above, which connects Java's getCardInfo to
            // this getter when a subclass overrides it.
            [Register("getCardInfo", "()Ljava/util/List;", "GetGetCardInfoHandler")]
            get
            {
                const string __id = "getCardInfo.()Ljava/util/List;";
                try
                {
                    // The key combines the Java method name and its JNI signature, and _members
                    // resolves it to a method on the bound Java class.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // FromJniHandle wraps the returned Java list and takes over the local
                    // reference, so no separate DeleteLocalRef is needed here.
                    return JavaList<Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusInfo>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached delegate for the isEnablePayments callback, filled on the first call to
        /// GetIsEnablePaymentsHandler.
        /// </summary>
        static Delegate cb_isEnablePayments;
#pragma warning disable 0169
        static Delegate GetIsEnablePaymentsHandler()
        {
            if (cb_isEnablePayments == null)
                cb_isEnablePayments = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsEnablePayments);
            return cb_isEnablePayments;
        }

        /// <summary>
        /// Lets Java callers reach an override of IsEnablePayments in a managed subclass.
        /// </summary>
        static bool n_IsEnablePayments(IntPtr jnienv, IntPtr native__this)
        {
            CardStatusResponse1 __this = global::Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusResponse1>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsEnablePayments;
        }
#pragma warning restore 0169

        /// <summary>
        /// Accesses the Java field enablePayments directly, so no Java getter or setter runs and
        /// subclass overrides of isEnablePayments are bypassed.
        /// </summary>
        [Register("enablePayments")]
        protected bool EnablePayments
        {
            get
            {
                const string __id = "enablePayments.Z";
                // The key is the field name followed by its JNI type, where Z denotes boolean.
                bool __rm = _members.InstanceFields.GetBooleanValue(__id, this);
                return __rm;
            }
            set
            {
                const string __id = "enablePayments.Z";
                try
                {
                    // Writes straight into the Java field; the next IsEnablePayments call reflects
                    // the change only as far as the Java isEnablePayments method reads this field.
                    _members.InstanceFields.SetValue(__id, this, value);
                }
                finally
                {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardStatusResponse1']/method[@name='isEnablePayments' and count(parameter)=0]"
        public virtual unsafe bool IsEnablePayments
        {
            [Register("isEnablePayments", "()Z", "GetIsEnablePaymentsHandler")]
            get
            {
                const string __id = "isEnablePayments.()Z";
                try
                {
                    // Unlike EnablePayments, this calls the Java method, so any logic or override
                    // in isEnablePayments applies.
                    bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached delegate for the getResultStatus callback.
        /// </summary>
        static Delegate cb_getResultStatus;
#pragma warning disable 0169
        static Delegate GetGetResultStatusHandler()
        {
            if (cb_getResultStatus == null)
                cb_getResultStatus = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetResultStatus);
            return cb_getResultStatus;
        }

        static IntPtr n_GetResultStatus(IntPtr jnienv, IntPtr native__this)
        {
            global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusResponse1 __this = global::Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusResponse1>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the managed enum wrapper back into a local JNI reference that is returned
            // to the Java caller.
            return JNIEnv.ToLocalJniHandle(__this.ResultStatus);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the setResultStatus callback, which takes one object argument.
        /// </summary>
        static Delegate cb_setResultStatus_Lsibs_hcesdk_implementlib_services_model_CardStatusResultStatusEnum_;
#pragma warning disable 0169
        static Delegate GetSetResultStatus_Lsibs_hcesdk_implementlib_services_model_CardStatusResultStatusEnum_Handler()
        {
            if (cb_setResultStatus_Lsibs_hcesdk_implementlib_services_model_CardStatusResultStatusEnum_ == null)
                cb_setResultStatus_Lsibs_hcesdk_implementlib_services_model_CardStatusResultStatusEnum_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetResultStatus_Lsibs_hcesdk_implementlib_services_model_CardStatusResultStatusEnum_);
            return cb_setResultStatus_Lsibs_hcesdk_implementlib_services_model_CardStatusResultStatusEnum_;
        }

        static void n_SetResultStatus_Lsibs_hcesdk_implementlib_services_model_CardStatusResultStatusEnum_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusResponse1 __this = global::Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusResponse1>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Looks up or creates the managed wrapper for the Java enum argument without taking
            // ownership of the caller's reference.
            global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusResultStatusEnum p0 = global::Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusResultStatusEnum>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ResultStatus = p0;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardStatusResponse1']/method[@name='getResultStatus' and count(parameter)=0]"
        public virtual unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusResultStatusEnum ResultStatus
        {
            [Register("getResultStatus", "()Lsibs/hcesdk/implementlib/services/model/CardStatusResultStatusEnum;", "GetGetResultStatusHandler")]
            get
            {
                const string __id = "getResultStatus.()Lsibs/hcesdk/implementlib/services/model/CardStatusResultStatusEnum;";
                try
                {
                    // Returns a local reference to a Java enum constant that GetObject wraps and
                    // takes ownership of.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    return global::Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusResultStatusEnum>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setResultStatus", "(Lsibs/hcesdk/implementlib/services/model/CardStatusResultStatusEnum;)V", "GetSetResultStatus_Lsibs_hcesdk_implementlib_services_model_CardStatusResultStatusEnum_Handler")]
            set
            {
                const string __id = "setResultStatus.(Lsibs/hcesdk/implementlib/services/model/CardStatusResultStatusEnum;)V";
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // A null value is passed to Java as a null reference.
                    __args[0] = new JniArgumentValue((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Keeps the managed wrapper reachable until the Java call returns, so a
                    // collection during the call cannot release the handle that was passed in
                    // __args.
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Cached delegate for the isSecondTapEnable callback.
        /// </summary>
        static Delegate cb_isSecondTapEnable;
#pragma warning disable 0169
        static Delegate GetIsSecondTapEnableHandler()
        {
            if (cb_isSecondTapEnable == null)
                cb_isSecondTapEnable = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsSecondTapEnable);
            return cb_isSecondTapEnable;
        }

        static bool n_IsSecondTapEnable(IntPtr jnienv, IntPtr native__this)
        {
            CardStatusResponse1 __this = global::Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusResponse1>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.SecondTapEnable;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the setSecondTapEnable callback; the _Z suffix matches the boolean
        /// parameter in the JNI signature.
        /// </summary>
        static Delegate cb_setSecondTapEnable_Z;
#pragma warning disable 0169
        static Delegate GetSetSecondTapEnable_ZHandler()
        {
            if (cb_setSecondTapEnable_Z == null)
                cb_setSecondTapEnable_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_SetSecondTapEnable_Z);
            return cb_setSecondTapEnable_Z;
        }

        /// <summary>
        /// Java passes the boolean as a plain value, so unlike the object setters no reference
        /// lookup is needed.
        /// </summary>
        static void n_SetSecondTapEnable_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            CardStatusResponse1 __this = global::Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusResponse1>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SecondTapEnable = p0;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardStatusResponse1']/method[@name='isSecondTapEnable' and count(parameter)=0]"
        public virtual unsafe bool SecondTapEnable
        {
            [Register("isSecondTapEnable", "()Z", "GetIsSecondTapEnableHandler")]
            get
            {
                const string __id = "isSecondTapEnable.()Z";
                try
                {
                    // Primitive booleans cross JNI by value, so there is no reference to release.
                    bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
            [Register("setSecondTapEnable", "(Z)V", "GetSetSecondTapEnable_ZHandler")]
            set
            {
                const string __id = "setSecondTapEnable.(Z)V";
                try
                {
                    // stackalloc places the single argument on the stack; this is why the member
                    // is declared unsafe.
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached delegate for the getSecondTapEndTimeout callback.
        /// </summary>
        static Delegate cb_getSecondTapEndTimeout;
#pragma warning disable 0169
        static Delegate GetGetSecondTapEndTimeoutHandler()
        {
            if (cb_getSecondTapEndTimeout == null)
                cb_getSecondTapEndTimeout = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetSecondTapEndTimeout);
            return cb_getSecondTapEndTimeout;
        }

        static IntPtr n_GetSecondTapEndTimeout(IntPtr jnienv, IntPtr native__this)
        {
            global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusResponse1 __this = global::Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusResponse1>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Creates a new Java string as a local reference and returns it to the Java caller.
            return JNIEnv.NewString(__this.SecondTapEndTimeout);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardStatusResponse1']/method[@name='getSecondTapEndTimeout' and count(parameter)=0]"
        public virtual unsafe string SecondTapEndTimeout
        {
            [Register("getSecondTapEndTimeout", "()Ljava/lang/String;", "GetGetSecondTapEndTimeoutHandler")]
            get
            {
                const string __id = "getSecondTapEndTimeout.()Ljava/lang/String;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // GetString copies the Java string into a managed string and releases the
                    // local reference because of TransferLocalRef.
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached delegate for the getSelectedCardId callback.
        /// </summary>
        static Delegate cb_getSelectedCardId;
#pragma warning disable 0169
        static Delegate GetGetSelectedCardIdHandler()
        {
            if (cb_getSelectedCardId == null)
                cb_getSelectedCardId = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetSelectedCardId);
            return cb_getSelectedCardId;
        }

        static IntPtr n_GetSelectedCardId(IntPtr jnienv, IntPtr native__this)
        {
            global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusResponse1 __this = global::Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusResponse1>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.SelectedCardId);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the setSelectedCardId callback.
        /// </summary>
        static Delegate cb_setSelectedCardId_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetSelectedCardId_Ljava_lang_String_Handler()
        {
            if (cb_setSelectedCardId_Ljava_lang_String_ == null)
                cb_setSelectedCardId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetSelectedCardId_Ljava_lang_String_);
            return cb_setSelectedCardId_Ljava_lang_String_;
        }

        static void n_SetSelectedCardId_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusResponse1 __this = global::Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusResponse1>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the Java string argument into a managed string; the caller keeps ownership of
            // its reference.
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SelectedCardId = p0;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardStatusResponse1']/method[@name='getSelectedCardId' and count(parameter)=0]"
        public virtual unsafe string SelectedCardId
        {
            [Register("getSelectedCardId", "()Ljava/lang/String;", "GetGetSelectedCardIdHandler")]
            get
            {
                const string __id = "getSelectedCardId.()Ljava/lang/String;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setSelectedCardId", "(Ljava/lang/String;)V", "GetSetSelectedCardId_Ljava_lang_String_Handler")]
            set
            {
                const string __id = "setSelectedCardId.(Ljava/lang/String;)V";
                // Creates the Java string before the try block so the finally block always has the
                // reference to delete.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Releases the temporary Java string even if the Java call throws, so repeated
                    // sets do not pile up local references.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Cached delegate for the getState callback.
        /// </summary>
        static Delegate cb_getState;
#pragma warning disable 0169
        static Delegate GetGetStateHandler()
        {
            if (cb_getState == null)
                cb_getState = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetState);
            return cb_getState;
        }

        static IntPtr n_GetState(IntPtr jnienv, IntPtr native__this)
        {
            global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusResponse1 __this = global::Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusResponse1>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.State);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the setState callback.
        /// </summary>
        static Delegate cb_setState_Lsibs_hcesdk_implementlib_services_model_StateEnum_;
#pragma warning disable 0169
        static Delegate GetSetState_Lsibs_hcesdk_implementlib_services_model_StateEnum_Handler()
        {
            if (cb_setState_Lsibs_hcesdk_implementlib_services_model_StateEnum_ == null)
                cb_setState_Lsibs_hcesdk_implementlib_services_model_StateEnum_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetState_Lsibs_hcesdk_implementlib_services_model_StateEnum_);
            return cb_setState_Lsibs_hcesdk_implementlib_services_model_StateEnum_;
        }

        static void n_SetState_Lsibs_hcesdk_implementlib_services_model_StateEnum_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusResponse1 __this = global::Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusResponse1>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the Java StateEnum argument without taking ownership, in the same way as the
            // ResultStatus callback.
            global::Lorderio.Hcesdk.Implementlib.Services.Model.StateEnum p0 = global::Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.StateEnum>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.State = p0;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardStatusResponse1']/method[@name='getState' and count(parameter)=0]"
        public virtual unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.StateEnum State
        {
            [Register("getState", "()Lsibs/hcesdk/implementlib/services/model/StateEnum;", "GetGetStateHandler")]
            get
            {
                const string __id = "getState.()Lsibs/hcesdk/implementlib/services/model/StateEnum;";
                try
                {
                    // Returns a local reference to a StateEnum constant, which the next line wraps
                    // and takes over.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    return global::Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.StateEnum>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setState", "(Lsibs/hcesdk/implementlib/services/model/StateEnum;)V", "GetSetState_Lsibs_hcesdk_implementlib_services_model_StateEnum_Handler")]
            set
            {
                const string __id = "setState.(Lsibs/hcesdk/implementlib/services/model/StateEnum;)V";
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // As with ResultStatus, a null state is sent to Java as a null reference.
                    __args[0] = new JniArgumentValue((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Keeps the value's wrapper alive until the Java call has finished using its
                    // handle.
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Cached delegate for the isWarningLevel callback.
        /// </summary>
        static Delegate cb_isWarningLevel;
#pragma warning disable 0169
        static Delegate GetIsWarningLevelHandler()
        {
            if (cb_isWarningLevel == null)
                cb_isWarningLevel = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsWarningLevel);
            return cb_isWarningLevel;
        }

        static bool n_IsWarningLevel(IntPtr jnienv, IntPtr native__this)
        {
            CardStatusResponse1 __this = global::Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusResponse1>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.WarningLevel;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the setWarningLevel callback.
        /// </summary>
        static Delegate cb_setWarningLevel_Z;
#pragma warning disable 0169
        static Delegate GetSetWarningLevel_ZHandler()
        {
            if (cb_setWarningLevel_Z == null)
                cb_setWarningLevel_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_SetWarningLevel_Z);
            return cb_setWarningLevel_Z;
        }

        static void n_SetWarningLevel_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            CardStatusResponse1 __this = global::Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusResponse1>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.WarningLevel = p0;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardStatusResponse1']/method[@name='isWarningLevel' and count(parameter)=0]"
        public virtual unsafe bool WarningLevel
        {
            [Register("isWarningLevel", "()Z", "GetIsWarningLevelHandler")]
            get
            {
                const string __id = "isWarningLevel.()Z";
                try
                {
                    bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
            [Register("setWarningLevel", "(Z)V", "GetSetWarningLevel_ZHandler")]
            set
            {
                const string __id = "setWarningLevel.(Z)V";
                try
                {
                    // One boolean argument is passed by value on the stack.
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached delegate for the setSceondTapEndTimeout callback.
        /// </summary>
        static Delegate cb_setSceondTapEndTimeout_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetSceondTapEndTimeout_Ljava_lang_String_Handler()
        {
            if (cb_setSceondTapEndTimeout_Ljava_lang_String_ == null)
                cb_setSceondTapEndTimeout_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetSceondTapEndTimeout_Ljava_lang_String_);
            return cb_setSceondTapEndTimeout_Ljava_lang_String_;
        }

        /// <summary>
        /// Unlike the other setters, this callback calls a method rather than a property setter,
        /// because no property setter is bound to this Java method.
        /// </summary>
        static void n_SetSceondTapEndTimeout_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            CardStatusResponse1 __this = global::Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusResponse1>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetSceondTapEndTimeout(p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardStatusResponse1']/method[@name='setSceondTapEndTimeout' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("setSceondTapEndTimeout", "(Ljava/lang/String;)V", "GetSetSceondTapEndTimeout_Ljava_lang_String_Handler")]
        public virtual unsafe void SetSceondTapEndTimeout(string p0)
        {
            const string __id = "setSceondTapEndTimeout.(Ljava/lang/String;)V";
            // The temporary Java string is created outside the try block so the finally block can
            // always delete it.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Deleting the local reference here keeps the local reference table from growing
                // when the method is called many times.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// Shared by every instance; it binds this type to the Java class, and every method and
        /// field key used above is resolved through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("lorderio/hcesdk/implementlib/services/model/CardStatusResponse1", typeof(CardStatusResponse1));

        internal static IntPtr class_ref
        {
            // Handle of the bound Java class, exposed to other code in the assembly that needs the
            // class reference.
            get => _members.JniPeerType.PeerReference.Handle;
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Class references and descriptions are referenced as-is to match Java names.")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            // Lets the base Java object find the member lookup table for this type.
            get { return _members; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Class references and descriptions are referenced as-is to match Java names.")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            // Reports the Java class that these bindings are declared on to the base class.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Class references and descriptions are referenced as-is to match Java names.")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            // Reports the managed type that declares these bindings; the base class compares it
            // with the runtime type of subclasses.
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer states whether this instance takes ownership of
        /// javaReference or leaves it with the caller.
        /// </summary>
        protected CardStatusResponse1(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}
