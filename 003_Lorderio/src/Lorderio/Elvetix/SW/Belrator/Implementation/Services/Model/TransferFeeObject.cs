/*
 * Wraps a Java model object that holds five nullable Integer values: a currency code, plus fee and
 * tax-stamp amounts that each come in same-bank and other-bank variants. Every property getter and
 * setter calls the matching Java getX or setX through the shared _members table. This class has no
 * fields of its own for these values, so each read or write crosses JNI. Paired static n_ methods
 * let Java call back into managed overrides of the properties, and the Get...Handler methods
 * supply cached delegates for that callback path. An instance is either created fresh by the
 * public constructor or wraps an existing Java reference through the protected one.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model
{
    [global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/implementation/services/model/TransferFeeObject", DoNotGenerateAcw=true)]
    public class TransferFeeObject : global::Java.Lang.Object
    {
        /// <summary>
        /// Member table keyed by the Java class name. class_ref, ThresholdClass and every property
        /// call go through it, and methods are resolved by name-plus-signature keys such as
        /// getFeeSameBank.()Ljava/lang/Integer;.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/implementation/services/model/TransferFeeObject", typeof (TransferFeeObject));

        /// <summary>
        /// Hides the inherited class_ref and returns this Java class's handle from the member
        /// table.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference. transfer decides whether this object takes over that
        /// reference or leaves it with the caller.
        /// </summary>
        protected TransferFeeObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "()V", "")]
        public unsafe TransferFeeObject () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle at this point means a Java object already exists for this managed
            // peer, so no second Java object is created.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Allocates the Java object for GetType(), so a managed subclass gets its own
                // matching Java type. SetHandle takes over the returned local reference before
                // FinishCreateInstance runs the Java no-argument constructor. Any call back into
                // this peer during that constructor can therefore find it.
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        static Delegate cb_getCurrencyCode;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate that reaches n_GetCurrencyCode on first request and reuses it
        /// afterwards. The Register attribute on the getter names this method.
        /// </summary>
        static Delegate GetGetCurrencyCodeHandler ()
        {
            if (cb_getCurrencyCode == null)
                cb_getCurrencyCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCurrencyCode);
            return cb_getCurrencyCode;
        }

        /// <summary>
        /// Entry point for Java reading the value. It finds the managed peer, reads CurrencyCode
        /// (which may be a managed override), and returns a new local reference; a null value comes
        /// back as a null handle.
        /// </summary>
        static IntPtr n_GetCurrencyCode (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.TransferFeeObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.CurrencyCode);
        }
#pragma warning restore 0169

        static Delegate cb_setCurrencyCode_Ljava_lang_Integer_;
#pragma warning disable 0169
        static Delegate GetSetCurrencyCode_Ljava_lang_Integer_Handler ()
        {
            if (cb_setCurrencyCode_Ljava_lang_Integer_ == null)
                cb_setCurrencyCode_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCurrencyCode_Ljava_lang_Integer_);
            return cb_setCurrencyCode_Ljava_lang_Integer_;
        }

        /// <summary>
        /// Entry point for Java writing the value. It wraps the incoming Integer without taking
        /// ownership, because the reference belongs to the caller, then assigns it through the
        /// property, which may be overridden. A Java null arrives as null.
        /// </summary>
        static void n_SetCurrencyCode_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.TransferFeeObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<Java.Lang.Integer> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.CurrencyCode = p0;
        }
#pragma warning restore 0169

        public unsafe virtual global::Java.Lang.Integer CurrencyCode {
            [Register ("getCurrencyCode", "()Ljava/lang/Integer;", "GetGetCurrencyCodeHandler")]
            get {
                const string __id = "getCurrencyCode.()Ljava/lang/Integer;";
                // Calls the Java getter virtually, so a Java subclass override also runs.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // GetObject takes ownership of the returned local reference. A null reference from
                // Java gives a null result.
                return global::Java.Lang.Object.GetObject<Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setCurrencyCode", "(Ljava/lang/Integer;)V", "GetSetCurrencyCode_Ljava_lang_Integer_Handler")]
            set {
                const string __id = "setCurrencyCode.(Ljava/lang/Integer;)V";
                try {
                    var __args = stackalloc JniArgumentValue [1];
                    // A null value is sent as IntPtr.Zero, so the Java setter receives null and a
                    // later read returns null.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps value reachable until the Java call returns, so its handle is not
                    // collected while Java is still using it.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        static Delegate cb_getFeeOtherBank;
#pragma warning disable 0169
        /// <summary>
        /// Caches the callback delegate for the FeeOtherBank getter after the first request.
        /// </summary>
        static Delegate GetGetFeeOtherBankHandler ()
        {
            if (cb_getFeeOtherBank == null)
                cb_getFeeOtherBank = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFeeOtherBank);
            return cb_getFeeOtherBank;
        }

        /// <summary>
        /// Returns the managed property's value as a new local reference, which the Java caller
        /// becomes responsible for.
        /// </summary>
        static IntPtr n_GetFeeOtherBank (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.TransferFeeObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.FeeOtherBank);
        }
#pragma warning restore 0169

        static Delegate cb_setFeeOtherBank_Ljava_lang_Integer_;
#pragma warning disable 0169
        static Delegate GetSetFeeOtherBank_Ljava_lang_Integer_Handler ()
        {
            if (cb_setFeeOtherBank_Ljava_lang_Integer_ == null)
                cb_setFeeOtherBank_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFeeOtherBank_Ljava_lang_Integer_);
            return cb_setFeeOtherBank_Ljava_lang_Integer_;
        }

        /// <summary>
        /// Routes a Java setFeeOtherBank call through the managed setter, so an override in a
        /// managed subclass sees the value.
        /// </summary>
        static void n_SetFeeOtherBank_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.TransferFeeObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<Java.Lang.Integer> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.FeeOtherBank = p0;
        }
#pragma warning restore 0169

        public unsafe virtual global::Java.Lang.Integer FeeOtherBank {
            [Register ("getFeeOtherBank", "()Ljava/lang/Integer;", "GetGetFeeOtherBankHandler")]
            get {
                const string __id = "getFeeOtherBank.()Ljava/lang/Integer;";
                // Each read asks Java again. Two reads can therefore differ if Java code changed
                // the value in between.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setFeeOtherBank", "(Ljava/lang/Integer;)V", "GetSetFeeOtherBank_Ljava_lang_Integer_Handler")]
            set {
                const string __id = "setFeeOtherBank.(Ljava/lang/Integer;)V";
                try {
                    var __args = stackalloc JniArgumentValue [1];
                    // Example: assigning new Java.Lang.Integer(2500) passes that object's handle
                    // as the single argument, and the Java setter stores that Integer.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Runs even if the Java call throws, so value stays alive for the whole call
                    // in every case.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        static Delegate cb_getFeeSameBank;
#pragma warning disable 0169
        /// <summary>
        /// Same lazy caching as the other handler getters, keyed to n_GetFeeSameBank.
        /// </summary>
        static Delegate GetGetFeeSameBankHandler ()
        {
            if (cb_getFeeSameBank == null)
                cb_getFeeSameBank = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFeeSameBank);
            return cb_getFeeSameBank;
        }

        /// <summary>
        /// The getter result goes to Java as a local reference; a null FeeSameBank becomes a null
        /// handle.
        /// </summary>
        static IntPtr n_GetFeeSameBank (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.TransferFeeObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.FeeSameBank);
        }
#pragma warning restore 0169

        static Delegate cb_setFeeSameBank_Ljava_lang_Integer_;
#pragma warning disable 0169
        static Delegate GetSetFeeSameBank_Ljava_lang_Integer_Handler ()
        {
            if (cb_setFeeSameBank_Ljava_lang_Integer_ == null)
                cb_setFeeSameBank_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFeeSameBank_Ljava_lang_Integer_);
            return cb_setFeeSameBank_Ljava_lang_Integer_;
        }

        /// <summary>
        /// The Integer argument is wrapped with DoNotTransfer because Java still owns the reference
        /// it passed in.
        /// </summary>
        static void n_SetFeeSameBank_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.TransferFeeObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<Java.Lang.Integer> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.FeeSameBank = p0;
        }
#pragma warning restore 0169

        public unsafe virtual global::Java.Lang.Integer FeeSameBank {
            [Register ("getFeeSameBank", "()Ljava/lang/Integer;", "GetGetFeeSameBankHandler")]
            get {
                const string __id = "getFeeSameBank.()Ljava/lang/Integer;";
                // Virtual dispatch on the Java side; a null value is not turned into zero.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setFeeSameBank", "(Ljava/lang/Integer;)V", "GetSetFeeSameBank_Ljava_lang_Integer_Handler")]
            set {
                const string __id = "setFeeSameBank.(Ljava/lang/Integer;)V";
                try {
                    var __args = stackalloc JniArgumentValue [1];
                    // The array holds one argument to match the (Ljava/lang/Integer;)V signature
                    // in __id.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        static Delegate cb_getTaxStampOtherBank;
#pragma warning disable 0169
        /// <summary>
        /// Caches the delegate that Java uses to reach n_GetTaxStampOtherBank.
        /// </summary>
        static Delegate GetGetTaxStampOtherBankHandler ()
        {
            if (cb_getTaxStampOtherBank == null)
                cb_getTaxStampOtherBank = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTaxStampOtherBank);
            return cb_getTaxStampOtherBank;
        }

        /// <summary>
        /// Reads TaxStampOtherBank through the managed property so overrides apply, then converts
        /// the result to a JNI handle.
        /// </summary>
        static IntPtr n_GetTaxStampOtherBank (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.TransferFeeObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.TaxStampOtherBank);
        }
#pragma warning restore 0169

        static Delegate cb_setTaxStampOtherBank_Ljava_lang_Integer_;
#pragma warning disable 0169
        static Delegate GetSetTaxStampOtherBank_Ljava_lang_Integer_Handler ()
        {
            if (cb_setTaxStampOtherBank_Ljava_lang_Integer_ == null)
                cb_setTaxStampOtherBank_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTaxStampOtherBank_Ljava_lang_Integer_);
            return cb_setTaxStampOtherBank_Ljava_lang_Integer_;
        }

        /// <summary>
        /// Both this and the argument are looked up without ownership. After the assignment,
        /// nothing here frees either reference.
        /// </summary>
        static void n_SetTaxStampOtherBank_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.TransferFeeObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<Java.Lang.Integer> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.TaxStampOtherBank = p0;
        }
#pragma warning restore 0169

        public unsafe virtual global::Java.Lang.Integer TaxStampOtherBank {
            [Register ("getTaxStampOtherBank", "()Ljava/lang/Integer;", "GetGetTaxStampOtherBankHandler")]
            get {
                const string __id = "getTaxStampOtherBank.()Ljava/lang/Integer;";
                // The key string must match the Java method's exact name and signature, or the
                // method lookup fails at run time.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setTaxStampOtherBank", "(Ljava/lang/Integer;)V", "GetSetTaxStampOtherBank_Ljava_lang_Integer_Handler")]
            set {
                const string __id = "setTaxStampOtherBank.(Ljava/lang/Integer;)V";
                try {
                    var __args = stackalloc JniArgumentValue [1];
                    // The cast to Java.Lang.Object reaches the Handle of the wrapped Integer. Null
                    // skips the cast and sends a zero handle.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        static Delegate cb_getTaxStampSameBank;
#pragma warning disable 0169
        /// <summary>
        /// Last of the five handler getters; all of them follow the same create-once pattern.
        /// </summary>
        static Delegate GetGetTaxStampSameBankHandler ()
        {
            if (cb_getTaxStampSameBank == null)
                cb_getTaxStampSameBank = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTaxStampSameBank);
            return cb_getTaxStampSameBank;
        }

        /// <summary>
        /// Java reading TaxStampSameBank reaches the managed getter here and gets back a new local
        /// reference.
        /// </summary>
        static IntPtr n_GetTaxStampSameBank (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.TransferFeeObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.TaxStampSameBank);
        }
#pragma warning restore 0169

        static Delegate cb_setTaxStampSameBank_Ljava_lang_Integer_;
#pragma warning disable 0169
        static Delegate GetSetTaxStampSameBank_Ljava_lang_Integer_Handler ()
        {
            if (cb_setTaxStampSameBank_Ljava_lang_Integer_ == null)
                cb_setTaxStampSameBank_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTaxStampSameBank_Ljava_lang_Integer_);
            return cb_setTaxStampSameBank_Ljava_lang_Integer_;
        }

        /// <summary>
        /// Assigns through the managed setter, which in this class sends the value straight back to
        /// the Java setter.
        /// </summary>
        static void n_SetTaxStampSameBank_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.TransferFeeObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<Java.Lang.Integer> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.TaxStampSameBank = p0;
        }
#pragma warning restore 0169

        public unsafe virtual global::Java.Lang.Integer TaxStampSameBank {
            [Register ("getTaxStampSameBank", "()Ljava/lang/Integer;", "GetGetTaxStampSameBankHandler")]
            get {
                const string __id = "getTaxStampSameBank.()Ljava/lang/Integer;";
                // The returned handle is a local reference; GetObject wraps it and takes
                // ownership.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setTaxStampSameBank", "(Ljava/lang/Integer;)V", "GetSetTaxStampSameBank_Ljava_lang_Integer_Handler")]
            set {
                const string __id = "setTaxStampSameBank.(Ljava/lang/Integer;)V";
                try {
                    var __args = stackalloc JniArgumentValue [1];
                    // Example: assigning null sets __args[0] to IntPtr.Zero, so Java stores null
                    // and the next read of TaxStampSameBank returns null.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Holds value alive until InvokeVirtualVoidMethod finishes, even if it throws.
                    global::System.GC.KeepAlive (value);
                }
            }
        }
    }
}
