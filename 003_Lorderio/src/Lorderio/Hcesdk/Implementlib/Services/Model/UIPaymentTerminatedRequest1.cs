/*
 * Wraps a Java class so managed code can read and write one payment-termination record: a card id,
 * an amount, a currency code, a conclusion object and three byte arrays for log data, log format
 * and verification results. Every access goes through the shared static _members, which resolves
 * Java fields and methods by "name.signature" strings. The public virtual members call the Java
 * getters and setters, while the protected list properties read and write the Java fields
 * directly. Each cb_ field, Get…Handler method and n_ method together form the path by which Java
 * calls back into a managed override. Values crossing the boundary are copied: strings and arrays
 * become new JNI local references, which are released after use.
 */
using Android.Runtime;
using Java.Lang;
using Java.Interop;
using System;
using System.Collections.Generic;
using Object = Java.Lang.Object;

namespace Lorderio.Hcesdk.Implementlib.Services.Model
{
    /// <summary>
    /// Register ties this type to the named Java class, and DoNotGenerateAcw means no Java wrapper
    /// class is produced for it. The Java object therefore has to exist in the Java class itself.
    /// </summary>
    [Register("lorderio/hcesdk/implementlib/services/model/UIPaymentTerminatedRequest1", DoNotGenerateAcw = true)]
    public class UIPaymentTerminatedRequest1 : Java.Lang.Object
    {
        /// <summary>
        /// Reads and writes the Java field directly through its JNI signature "[B" (byte array),
        /// bypassing getTransactionLogData and setTransactionLogData and any override of them.
        /// </summary>
        [Register("transactionLogData")]
        protected IList<byte> TransactionLogData
        {
            get
            {
                // GetObjectValue returns a local reference to the field's array, and
                // TransferLocalRef hands that reference to the returned IList<byte> wrapper, so
                // nothing is released here.
                return JavaArray<byte>.FromJniHandle(_members.InstanceFields.GetObjectValue("transactionLogData.[B", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                // ToLocalJniHandle creates a Java byte array from the list and returns a local
                // reference that this setter owns until the finally block.
                IntPtr native_value = JavaArray<byte>.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("transactionLogData.[B", this, new JniObjectReference(native_value));
                }
                finally
                {
                    // Only the local reference is freed; once SetValue has run, the Java field
                    // keeps the array reachable on its own.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Direct field access to the Java field transactionLogFormat, following the same reference
        /// handling as TransactionLogData.
        /// </summary>
        [Register("transactionLogFormat")]
        protected IList<byte> TransactionLogFormat
        {
            get
            {
                return JavaArray<byte>.FromJniHandle(_members.InstanceFields.GetObjectValue("transactionLogFormat.[B", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                IntPtr native_value = JavaArray<byte>.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("transactionLogFormat.[B", this, new JniObjectReference(native_value));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Direct field access to the Java field verificationResults, following the same reference
        /// handling as TransactionLogData.
        /// </summary>
        [Register("verificationResults")]
        protected IList<byte> VerificationResults
        {
            get
            {
                return JavaArray<byte>.FromJniHandle(_members.InstanceFields.GetObjectValue("verificationResults.[B", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                IntPtr native_value = JavaArray<byte>.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("verificationResults.[B", this, new JniObjectReference(native_value));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Handle of the Java class this wrapper is bound to, taken from the shared _members.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the base Java.Lang.Object this type's member table, so inherited JNI calls resolve
        /// against this class.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// Reports the Java class handle to the base class, which compares it with ThresholdType
        /// when it dispatches calls on this peer.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Managed type registered with _members, returned together with ThresholdClass.
        /// </summary>
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Used when the runtime wraps a Java instance that already exists; transfer states whether
        /// this wrapper takes ownership of javaReference.
        /// </summary>
        protected UIPaymentTerminatedRequest1(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java instance via its no-argument constructor "()V" and binds it to this
        /// managed object.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe UIPaymentTerminatedRequest1() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means the peer was already bound during base construction, so a
            // second Java object must not be created.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniObjectReference o;
                // The actual runtime type is passed so that a managed subclass is created as its
                // own peer type. SetHandle runs before FinishCreateInstance, so this object
                // already owns the new reference when construction completes.
                o = _members.InstanceMethods.StartCreateInstance("()V", ((object)this).GetType(), null);
                SetHandle(o.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Lazily cached delegate for the Java-to-managed getCardId callback. It is built on first
        /// request and reused after that.
        /// </summary>
        static Delegate cb_getCardId;
#pragma warning disable 0169
        /// <summary>
        /// The name of this method is referenced from the Register attribute on the CardId getter;
        /// it returns the cached callback delegate.
        /// </summary>
        static Delegate GetGetCardIdHandler()
        {
            if (cb_getCardId == null)
                cb_getCardId = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetCardId);
            return cb_getCardId;
        }

        /// <summary>
        /// Runs when Java calls getCardId on an instance backed by a managed object. It finds that
        /// object without taking ownership of Java's this reference and reads its virtual CardId.
        /// </summary>
        static IntPtr n_GetCardId(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.UIPaymentTerminatedRequest1>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewString returns a fresh local reference, which Java receives as the method result.
            return JNIEnv.NewString(__this.CardId);
        }
#pragma warning restore 0169

        static Delegate cb_setCardId_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetCardId_Ljava_lang_String_Handler()
        {
            if (cb_setCardId_Ljava_lang_String_ == null)
                cb_setCardId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetCardId_Ljava_lang_String_);
            return cb_setCardId_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed callback for setCardId; it converts the Java string argument and assigns
        /// it through the virtual CardId setter.
        /// </summary>
        static void n_SetCardId_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.UIPaymentTerminatedRequest1>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // DoNotTransfer is used because the argument reference belongs to the Java caller and
            // must not be released here.
            var p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.CardId = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Card id stored on the Java object. Reads and writes call the Java getter and setter, so
        /// a subclass override on either side is honoured.
        /// </summary>
        public virtual unsafe string CardId
        {
            [Register("getCardId", "()Ljava/lang/String;", "GetGetCardIdHandler")]
            get
            {
                const string __id = "getCardId.()Ljava/lang/String;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // Converts the returned Java string and releases its local reference through
                    // TransferLocalRef.
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }

            [Register("setCardId", "(Ljava/lang/String;)V", "GetSetCardId_Ljava_lang_String_Handler")]
            set
            {
                const string __id = "setCardId.(Ljava/lang/String;)V";
                // The managed string is copied into a new Java string whose local reference this
                // setter owns.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // The Java object keeps its own reference to the string, so the local one can
                    // be dropped even if the call throws.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Cached callback delegate for getTransactionAmount, built once in the handler below.
        /// </summary>
        static Delegate cb_getTransactionAmount;
#pragma warning disable 0169
        static Delegate GetGetTransactionAmountHandler()
        {
            if (cb_getTransactionAmount == null)
                cb_getTransactionAmount = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetTransactionAmount);
            return cb_getTransactionAmount;
        }

        /// <summary>
        /// Java-to-managed path for getTransactionAmount; the int is returned directly with no
        /// reference handling.
        /// </summary>
        static int n_GetTransactionAmount(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.UIPaymentTerminatedRequest1>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.TransactionAmount;
        }
#pragma warning restore 0169

        static Delegate cb_setTransactionAmount_I;
#pragma warning disable 0169
        static Delegate GetSetTransactionAmount_IHandler()
        {
            if (cb_setTransactionAmount_I == null)
                cb_setTransactionAmount_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_SetTransactionAmount_I);
            return cb_setTransactionAmount_I;
        }

        /// <summary>
        /// Java-to-managed path for setTransactionAmount; it forwards the int to the virtual
        /// TransactionAmount setter.
        /// </summary>
        static void n_SetTransactionAmount_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.UIPaymentTerminatedRequest1>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.TransactionAmount = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Amount held as a Java int. Because the value crosses by value, neither accessor has
        /// references to clean up, and its finally blocks are empty.
        /// </summary>
        public virtual unsafe int TransactionAmount
        {
            [Register("getTransactionAmount", "()I", "GetGetTransactionAmountHandler")]
            get
            {
                const string __id = "getTransactionAmount.()I";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }

            [Register("setTransactionAmount", "(I)V", "GetSetTransactionAmount_IHandler")]
            set
            {
                const string __id = "setTransactionAmount.(I)V";
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // A single JniArgumentValue on the stack carries the int for the "(I)V" call.
                    __args[0] = new JniArgumentValue(value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                }
            }
        }

        static Delegate cb_getTransactionConclusion;
#pragma warning disable 0169
        static Delegate GetGetTransactionConclusionHandler()
        {
            if (cb_getTransactionConclusion == null)
                cb_getTransactionConclusion = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetTransactionConclusion);
            return cb_getTransactionConclusion;
        }

        /// <summary>
        /// Returns a new local reference to the Java object behind the managed conclusion.
        /// </summary>
        static IntPtr n_GetTransactionConclusion(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.UIPaymentTerminatedRequest1>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.TransactionConclusion);
        }
#pragma warning restore 0169

        static Delegate cb_setTransactionConclusion_Lsibs_hcesdk_implementlib_services_model_TransactionConclusionEnum_;
#pragma warning disable 0169
        static Delegate GetSetTransactionConclusion_Lsibs_hcesdk_implementlib_services_model_TransactionConclusionEnum_Handler()
        {
            if (cb_setTransactionConclusion_Lsibs_hcesdk_implementlib_services_model_TransactionConclusionEnum_ == null)
                cb_setTransactionConclusion_Lsibs_hcesdk_implementlib_services_model_TransactionConclusionEnum_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetTransactionConclusion_Lsibs_hcesdk_implementlib_services_model_TransactionConclusionEnum_);
            return cb_setTransactionConclusion_Lsibs_hcesdk_implementlib_services_model_TransactionConclusionEnum_;
        }

        static void n_SetTransactionConclusion_Lsibs_hcesdk_implementlib_services_model_TransactionConclusionEnum_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.UIPaymentTerminatedRequest1>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Looks up or creates the managed wrapper for the Java enum argument without taking
            // ownership of the caller's reference.
            var p0 = Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.TransactionConclusionEnum>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.TransactionConclusion = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Conclusion object of type TransactionConclusionEnum, passed across as a Java object
        /// reference rather than a number.
        /// </summary>
        public virtual unsafe TransactionConclusionEnum TransactionConclusion
        {
            [Register("getTransactionConclusion", "()Lsibs/hcesdk/implementlib/services/model/TransactionConclusionEnum;", "GetGetTransactionConclusionHandler")]
            get
            {
                const string __id = "getTransactionConclusion.()Lsibs/hcesdk/implementlib/services/model/TransactionConclusionEnum;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // TransferLocalRef lets the wrapper lookup consume the returned local
                    // reference.
                    return Java.Lang.Object.GetObject<TransactionConclusionEnum>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }

            [Register("setTransactionConclusion", "(Lsibs/hcesdk/implementlib/services/model/TransactionConclusionEnum;)V", "GetSetTransactionConclusion_Lsibs_hcesdk_implementlib_services_model_TransactionConclusionEnum_Handler")]
            set
            {
                const string __id = "setTransactionConclusion.(Lsibs/hcesdk/implementlib/services/model/TransactionConclusionEnum;)V";
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // A null value is sent to Java as a null reference (IntPtr.Zero); otherwise
                    // the existing handle of the wrapper is passed.
                    __args[0] = new JniArgumentValue((value == null) ? IntPtr.Zero : ((Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Keeps value reachable until the Java call has finished, so its handle stays
                    // valid during the call.
                    GC.KeepAlive(value);
                }
            }
        }

        static Delegate cb_getTransactionCurrencyCode;
#pragma warning disable 0169
        static Delegate GetGetTransactionCurrencyCodeHandler()
        {
            if (cb_getTransactionCurrencyCode == null)
                cb_getTransactionCurrencyCode = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetTransactionCurrencyCode);
            return cb_getTransactionCurrencyCode;
        }

        /// <summary>
        /// Java-to-managed path for getTransactionCurrencyCode, returning the virtual property's
        /// int.
        /// </summary>
        static int n_GetTransactionCurrencyCode(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.UIPaymentTerminatedRequest1>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.TransactionCurrencyCode;
        }
#pragma warning restore 0169

        static Delegate cb_setTransactionCurrencyCode_I;
#pragma warning disable 0169
        static Delegate GetSetTransactionCurrencyCode_IHandler()
        {
            if (cb_setTransactionCurrencyCode_I == null)
                cb_setTransactionCurrencyCode_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_SetTransactionCurrencyCode_I);
            return cb_setTransactionCurrencyCode_I;
        }

        /// <summary>
        /// Java-to-managed path for setTransactionCurrencyCode, forwarding the int to the virtual
        /// setter.
        /// </summary>
        static void n_SetTransactionCurrencyCode_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.UIPaymentTerminatedRequest1>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.TransactionCurrencyCode = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Currency code held as a Java int, with the same by-value handling as TransactionAmount.
        /// </summary>
        public virtual unsafe int TransactionCurrencyCode
        {
            [Register("getTransactionCurrencyCode", "()I", "GetGetTransactionCurrencyCodeHandler")]
            get
            {
                const string __id = "getTransactionCurrencyCode.()I";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }

            [Register("setTransactionCurrencyCode", "(I)V", "GetSetTransactionCurrencyCode_IHandler")]
            set
            {
                const string __id = "setTransactionCurrencyCode.(I)V";
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                }
            }
        }

        static Delegate cb_getTransactionLogData;
#pragma warning disable 0169
        static Delegate GetGetTransactionLogDataHandler()
        {
            if (cb_getTransactionLogData == null)
                cb_getTransactionLogData = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetTransactionLogData);
            return cb_getTransactionLogData;
        }

        /// <summary>
        /// Copies the managed override's result into a new Java byte array, whose local reference
        /// is returned to Java.
        /// </summary>
        static IntPtr n_GetTransactionLogData(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.UIPaymentTerminatedRequest1>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray(__this.GetTransactionLogData());
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls the Java getter, not the field, so an overriding getter on the Java side is used.
        /// The TransactionLogData property skips it.
        /// </summary>
        [Register("getTransactionLogData", "()[B", "GetGetTransactionLogDataHandler")]
        public virtual unsafe byte[] GetTransactionLogData()
        {
            const string __id = "getTransactionLogData.()[B";
            try
            {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // GetArray copies the Java array into a new byte[] and releases the local
                // reference. Changing the returned array does not change the Java object.
                return (byte[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
            }
        }

        static Delegate cb_getTransactionLogFormat;
#pragma warning disable 0169
        static Delegate GetGetTransactionLogFormatHandler()
        {
            if (cb_getTransactionLogFormat == null)
                cb_getTransactionLogFormat = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetTransactionLogFormat);
            return cb_getTransactionLogFormat;
        }

        /// <summary>
        /// Java-to-managed path for getTransactionLogFormat, with the same copy into a new Java
        /// array.
        /// </summary>
        static IntPtr n_GetTransactionLogFormat(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.UIPaymentTerminatedRequest1>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray(__this.GetTransactionLogFormat());
        }
#pragma warning restore 0169

        [Register("getTransactionLogFormat", "()[B", "GetGetTransactionLogFormatHandler")]
        public virtual unsafe byte[] GetTransactionLogFormat()
        {
            const string __id = "getTransactionLogFormat.()[B";
            try
            {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // Returns a managed copy of the Java array; later edits on either side do not
                // affect the other.
                return (byte[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
            }
        }

        static Delegate cb_getVerificationResults;
#pragma warning disable 0169
        static Delegate GetGetVerificationResultsHandler()
        {
            if (cb_getVerificationResults == null)
                cb_getVerificationResults = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetVerificationResults);
            return cb_getVerificationResults;
        }

        /// <summary>
        /// Java-to-managed path for getVerificationResults, with the same copy into a new Java
        /// array.
        /// </summary>
        static IntPtr n_GetVerificationResults(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.UIPaymentTerminatedRequest1>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray(__this.GetVerificationResults());
        }
#pragma warning restore 0169

        [Register("getVerificationResults", "()[B", "GetGetVerificationResultsHandler")]
        public virtual unsafe byte[] GetVerificationResults()
        {
            const string __id = "getVerificationResults.()[B";
            try
            {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // Returns a managed copy of the Java array; later edits on either side do not
                // affect the other.
                return (byte[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
            }
            finally
            {
            }
        }

        static Delegate cb_setTransactionLogData_arrayB;
#pragma warning disable 0169
        static Delegate GetSetTransactionLogData_arrayBHandler()
        {
            if (cb_setTransactionLogData_arrayB == null)
                cb_setTransactionLogData_arrayB = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetTransactionLogData_arrayB);
            return cb_setTransactionLogData_arrayB;
        }

        /// <summary>
        /// Java-to-managed path for setTransactionLogData. The Java array is copied into a managed
        /// byte[] before the virtual managed setter receives it.
        /// </summary>
        static void n_SetTransactionLogData_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.UIPaymentTerminatedRequest1>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = (byte[])JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(byte));
            __this.SetTransactionLogData(p0);
            // Copies the managed array back into the caller's Java array, so changes the managed
            // setter made to the contents reach Java.
            if (p0 != null)
                JNIEnv.CopyArray(p0, native_p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Passes a copy of p0 to the Java setter. Afterwards, changes Java made to that array's
        /// contents are copied back into p0.
        /// </summary>
        [Register("setTransactionLogData", "([B)V", "GetSetTransactionLogData_arrayBHandler")]
        public virtual unsafe void SetTransactionLogData(byte[] p0)
        {
            const string __id = "setTransactionLogData.([B)V";
            // NewArray creates a Java array holding p0's bytes, whose local reference this method
            // must delete.
            IntPtr native_p0 = JNIEnv.NewArray(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // For a null p0, the copy-back and delete are skipped. When p0 is not null, the
                // copy-back comes before the delete because it still needs the local reference.
                if (p0 != null)
                {
                    JNIEnv.CopyArray(native_p0, p0);
                    JNIEnv.DeleteLocalRef(native_p0);
                }
                // Keeps p0 reachable until the copy-back and the Java call have both finished.
                GC.KeepAlive(p0);
            }
        }

        static Delegate cb_setTransactionLogFormat_arrayB;
#pragma warning disable 0169
        static Delegate GetSetTransactionLogFormat_arrayBHandler()
        {
            if (cb_setTransactionLogFormat_arrayB == null)
                cb_setTransactionLogFormat_arrayB = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetTransactionLogFormat_arrayB);
            return cb_setTransactionLogFormat_arrayB;
        }

        /// <summary>
        /// Java-to-managed path for setTransactionLogFormat, including the copy of the managed
        /// array back into the Java argument.
        /// </summary>
        static void n_SetTransactionLogFormat_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.UIPaymentTerminatedRequest1>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = (byte[])JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(byte));
            __this.SetTransactionLogFormat(p0);
            if (p0 != null)
                JNIEnv.CopyArray(p0, native_p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Sends a Java copy of p0 to setTransactionLogFormat and then copies the array contents
        /// back into p0, as SetTransactionLogData does.
        /// </summary>
        [Register("setTransactionLogFormat", "([B)V", "GetSetTransactionLogFormat_arrayBHandler")]
        public virtual unsafe void SetTransactionLogFormat(byte[] p0)
        {
            const string __id = "setTransactionLogFormat.([B)V";
            IntPtr native_p0 = JNIEnv.NewArray(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                if (p0 != null)
                {
                    JNIEnv.CopyArray(native_p0, p0);
                    JNIEnv.DeleteLocalRef(native_p0);
                }
                GC.KeepAlive(p0);
            }
        }

        static Delegate cb_setVerificationResults_arrayB;
#pragma warning disable 0169
        static Delegate GetSetVerificationResults_arrayBHandler()
        {
            if (cb_setVerificationResults_arrayB == null)
                cb_setVerificationResults_arrayB = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetVerificationResults_arrayB);
            return cb_setVerificationResults_arrayB;
        }

        /// <summary>
        /// Java-to-managed path for setVerificationResults, including the copy of the managed array
        /// back into the Java argument.
        /// </summary>
        static void n_SetVerificationResults_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.UIPaymentTerminatedRequest1>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = (byte[])JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(byte));
            __this.SetVerificationResults(p0);
            if (p0 != null)
                JNIEnv.CopyArray(p0, native_p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Sends a Java copy of p0 to setVerificationResults and then copies the array contents
        /// back into p0, as SetVerificationResults' siblings do.
        /// </summary>
        [Register("setVerificationResults", "([B)V", "GetSetVerificationResults_arrayBHandler")]
        public virtual unsafe void SetVerificationResults(byte[] p0)
        {
            const string __id = "setVerificationResults.([B)V";
            IntPtr native_p0 = JNIEnv.NewArray(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                if (p0 != null)
                {
                    JNIEnv.CopyArray(native_p0, p0);
                    JNIEnv.DeleteLocalRef(native_p0);
                }
                GC.KeepAlive(p0);
            }
        }


        /// <summary>
        /// Shared member table keyed by the JNI class name and this managed type. Every field,
        /// method and constructor lookup in this class goes through it, and it is set up before any
        /// static member is used.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("lorderio/hcesdk/implementlib/services/model/UIPaymentTerminatedRequest1", typeof(UIPaymentTerminatedRequest1));
    }
}
