/*
 * Wraps a Java object whose processService method takes an int and a string and returns a string,
 * letting managed code call it and letting Java reach a managed override of it. Outbound,
 * ProcessService converts the string to a JNI local reference, invokes the Java method through
 * _members and converts the result back. Inbound, Java finds
 * GetProcessService_ILjava_lang_String_Handler by the name in the Register attribute. The delegate
 * it returns calls n_ProcessService_ILjava_lang_String_, which finds the managed instance and
 * calls the virtual method.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Elvetix.SW.Belrator.Implementation
{
    /// <summary>
    /// There is no public constructor, so managed code only ever holds a ConnectorHandlerValmeLix that
    /// wraps a Java object created on the native side.
    /// </summary>
    [Register("lorderio/elvetix/sw/belrator/implementation/ConnectorHandlerValmeLix", DoNotGenerateAcw = true)]
    public class ConnectorHandlerValmeLix : global::Java.Lang.Object
    {
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        static readonly JniPeerMembers _members =  new XAPeerMembers ("lorderio/elvetix/sw/belrator/implementation/ConnectorHandlerValmeLix", typeof (ConnectorHandlerValmeLix));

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

        protected ConnectorHandlerValmeLix(IntPtr javaReference, JniHandleOwnership transfer) 
            : base(javaReference, transfer){}

        /// <java-name>
        /// processService
        /// </java-name>
        [Register ("processService", "(ILjava/lang/String;)Ljava/lang/String;", "GetProcessService_ILjava_lang_String_Handler")]
        public virtual unsafe string ProcessService (int p0, string p1)
        {
            const string __id = "processService.(ILjava/lang/String;)Ljava/lang/String;";
            IntPtr native_p1 = Android.Runtime.JNIEnv.NewString (p1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (native_p1);
                JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // TransferLocalRef reads the returned Java string into a .NET string and then
                // frees its local reference.
                return Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Freed in finally so the local reference for p1 is released whether the Java call
                // returns or throws.
                Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
            }
        }

        /// <summary>
        /// Cached delegate, built on the first request and reused after that.
        /// </summary>
        static Delegate cb_processService_ILjava_lang_String_;
#pragma warning disable 0169
        static Delegate GetProcessService_ILjava_lang_String_Handler ()
        {
            if (cb_processService_ILjava_lang_String_ == null)
                cb_processService_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr>) n_ProcessService_ILjava_lang_String_);
            return cb_processService_ILjava_lang_String_;
        }

        /// <summary>
        /// Java owns both incoming references, so they are read with DoNotTransfer; the returned
        /// string is a new local reference that Java receives as the method's result.
        /// </summary>
        static IntPtr n_ProcessService_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
        {
            global::Lorderio.Elvetix.SW.Belrator.Implementation.ConnectorHandlerValmeLix __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.ConnectorHandlerValmeLix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p1 = Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = Android.Runtime.JNIEnv.NewString (__this.ProcessService (p0, p1));
            return __ret;
        }
#pragma warning restore 0169
    }
}
