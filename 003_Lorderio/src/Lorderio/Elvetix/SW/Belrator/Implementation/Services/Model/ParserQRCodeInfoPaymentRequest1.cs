/*
 * Wraps a Java request object that holds one string, exchanged through JNI via its getter and
 * setter getQrcodeInfo and setQrcodeInfo. The static _members table, bound to the Java class name,
 * carries construction and every call. The n_ callbacks and their cached delegates let Java call
 * back into a managed subclass that overrides QrcodeInfo. Strings are copied across: each get
 * builds a new .NET string, and each set builds a temporary Java string that is deleted after the
 * call.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model
{
    // Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ParserQRCodeInfoPaymentRequest1']"
    [global::Android.Runtime.Register("lorderio/elvetix/sw/belrator/implementation/services/model/ParserQRCodeInfoPaymentRequest1", DoNotGenerateAcw = true)]
    public class ParserQRCodeInfoPaymentRequest1 : global::Java.Lang.Object {

        /// <summary>
        /// Ties this wrapper to the Java class by its JNI name. All calls and construction below
        /// look up members through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/implementation/services/model/ParserQRCodeInfoPaymentRequest1", typeof (ParserQRCodeInfoPaymentRequest1));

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
        /// Used by the runtime to wrap an existing Java object. The transfer argument decides
        /// whether this wrapper owns the reference.
        /// </summary>
        protected ParserQRCodeInfoPaymentRequest1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe ParserQRCodeInfoPaymentRequest1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creating a Java object when one was already attached to this wrapper.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // The runtime type is passed so that a managed subclass is created as its own Java
                // class.
                JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
                // The handle is bound between the start and finish calls so that
                // FinishCreateInstance acts on this wrapper. The local reference passes to the
                // wrapper.
                SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }
        /// <summary>
        /// Lazily built delegate for Java calls of getQrcodeInfo, reused once made.
        /// </summary>
        static Delegate cb_getQrcodeInfo;
#pragma warning disable 0169
        static Delegate GetGetQrcodeInfoHandler ()
        {
            if (cb_getQrcodeInfo == null)
                cb_getQrcodeInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetQrcodeInfo);
            return cb_getQrcodeInfo;
        }

        static IntPtr n_GetQrcodeInfo (IntPtr jnienv, IntPtr native__this)
        {
            ParserQRCodeInfoPaymentRequest1 __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ParserQRCodeInfoPaymentRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Returns a new Java string copied from the property, or a null reference when the
            // property is null.
            return JNIEnv.NewString (__this.QrcodeInfo);
        }
#pragma warning restore 0169

        static Delegate cb_setQrcodeInfo_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetQrcodeInfo_Ljava_lang_String_Handler ()
        {
            if (cb_setQrcodeInfo_Ljava_lang_String_ == null)
                cb_setQrcodeInfo_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetQrcodeInfo_Ljava_lang_String_);
            return cb_setQrcodeInfo_Ljava_lang_String_;
        }

        static void n_SetQrcodeInfo_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            ParserQRCodeInfoPaymentRequest1 __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ParserQRCodeInfoPaymentRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The argument belongs to the Java caller, so it is copied without taking ownership.
            // Null stays null.
            string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.QrcodeInfo = p0;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ParserQRCodeInfoPaymentRequest1']/method[@name='getQrcodeInfo' and count(parameter)=0]"
        // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ParserQRCodeInfoPaymentRequest1']/method[@name='setQrcodeInfo' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        public virtual unsafe string? QrcodeInfo {
            [Register ("getQrcodeInfo", "()Ljava/lang/String;", "GetGetQrcodeInfoHandler")]
            get {
                try {
                    JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getQrcodeInfo.()Ljava/lang/String;", this, null);
                    // GetString copies the result and frees its local reference. A Java null
                    // becomes null.
                    return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [Register ("setQrcodeInfo", "(Ljava/lang/String;)V", "GetSetQrcodeInfo_Ljava_lang_String_Handler")]
            set {
                // A temporary Java string is needed because JNI passes references. A null value
                // gives a zero handle.
                IntPtr native_value = JNIEnv.NewString (value);
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_value);
                try {
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("setQrcodeInfo.(Ljava/lang/String;)V", this, __args);
                } finally {
                    // Frees the temporary string even if setQrcodeInfo throws, so repeated sets do
                    // not leak local references.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }
    }
}
