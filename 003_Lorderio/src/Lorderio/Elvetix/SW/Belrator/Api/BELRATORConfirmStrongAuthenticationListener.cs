/*
 * Connects a Java listener interface that has one two-string onResult callback to .NET in both
 * directions. The Invoker wraps a Java object that implements the interface, so managed code can
 * call OnResult on it. The static n_OnResult entry point lets calls from Java reach a managed
 * implementation. The Implementor is an object visible to Java that turns each onResult call into
 * an EventHandler call, passing an EventArgs with both strings and the sender given at
 * construction.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Elvetix.SW.Belrator.Api
{
    [global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/api/BELRATORConfirmStrongAuthenticationListener", DoNotGenerateAcw=true)]
    internal class IBELRATORConfirmStrongAuthenticationListenerInvoker : global::Java.Lang.Object, IBELRATORConfirmStrongAuthenticationListener
    {
        /// <summary>
        /// Peer metadata keyed by the Java interface name; java_class_ref and JniPeerMembers both
        /// read from it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/api/BELRATORConfirmStrongAuthenticationListener", typeof (IBELRATORConfirmStrongAuthenticationListenerInvoker));

        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        public static IBELRATORConfirmStrongAuthenticationListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Api.IBELRATORConfirmStrongAuthenticationListener> (handle, transfer);
        }

        /// <summary>
        /// Runs before the base constructor takes the handle. A Java object that does not implement
        /// the interface is rejected with InvalidCastException instead of being wrapped.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "lorderio.elvetix.sw.belrator.api.BELRATORConfirmStrongAuthenticationListener"));
            return handle;
        }

        /// <summary>
        /// Frees the global class reference taken in the constructor before the base disposes the
        /// object handle. Zeroing the field stops a second Dispose from deleting the same reference
        /// twice.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        IntPtr class_ref;

        /// <summary>
        /// Holds the object's runtime class as a global reference, so method IDs looked up from it
        /// in OnResult stay valid after this constructor returns. The temporary local reference is
        /// deleted at once.
        /// </summary>
        public IBELRATORConfirmStrongAuthenticationListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        static Delegate cb_onResult_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the marshalling delegate on first request and caches it in the static field, so
        /// later requests get the same delegate.
        /// </summary>
        static Delegate GetOnResult_Ljava_lang_String_Ljava_lang_String_Handler ()
        {
            if (cb_onResult_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_onResult_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnResult_Ljava_lang_String_Ljava_lang_String_);
            return cb_onResult_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Entry point for calls from Java. It finds the managed peer for the Java this without
        /// taking ownership, copies both Java strings into .NET strings (a null handle gives null),
        /// then calls the managed OnResult.
        /// </summary>
        static void n_OnResult_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            var __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Api.IBELRATORConfirmStrongAuthenticationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.OnResult (p0, p1);
        }
#pragma warning restore 0169

        IntPtr id_onResult_Ljava_lang_String_Ljava_lang_String_;
        /// <summary>
        /// Looks up the method ID once against class_ref and caches it per instance. Each call
        /// creates two Java strings, passes them, and then deletes both local references, so
        /// repeated calls do not fill the local reference table.
        /// </summary>
        public unsafe void OnResult (string? p0, string? p1)
        {
            if (id_onResult_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                id_onResult_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onResult", "(Ljava/lang/String;Ljava/lang/String;)V");
            IntPtr native_p0 = JNIEnv.NewString (p0);
            IntPtr native_p1 = JNIEnv.NewString (p1);
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (native_p0);
            __args [1] = new JValue (native_p1);
            JNIEnv.CallVoidMethod  (Handle, id_onResult_Ljava_lang_String_Ljava_lang_String_, __args);
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
        }

    }

    /// <summary>
    /// Holds the two strings from one onResult call. Either may be null, because the Implementor
    /// passes the received values through unchanged.
    /// </summary>
    public class BELRATORConfirmStrongAuthenticationEventArgs : global::System.EventArgs
    {

        public BELRATORConfirmStrongAuthenticationEventArgs (string p0, string p1)
        {
            this.p0 = p0;
            this.p1 = p1;
        }

        string p0;
        public string P0 {
            get { return p0; }
        }

        string p1;
        public string P1 {
            get { return p1; }
        }
    }

    [global::Android.Runtime.Register ("mono/lorderio/elvetix/sw/belrator/api/BELRATORConfirmStrongAuthenticationListenerImplementor")]
    internal sealed class IBELRATORConfirmStrongAuthenticationListenerImplementor : global::Java.Lang.Object, IBELRATORConfirmStrongAuthenticationListener
    {
        object sender;

        /// <summary>
        /// Creates the Java peer in two steps with the no-argument constructor and keeps sender as
        /// the event source.
        /// </summary>
        public IBELRATORConfirmStrongAuthenticationListenerImplementor (object sender)
            : base (
                global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/lorderio/elvetix/sw/belrator/api/BELRATORConfirmStrongAuthenticationListenerImplementor", "()V"),
                JniHandleOwnership.TransferLocalRef)
        {
            global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
            this.sender = sender;
        }

        public EventHandler<BELRATORConfirmStrongAuthenticationEventArgs>? Handler;

        /// <summary>
        /// Copies Handler to a local first, so a handler removed on another thread between the
        /// check and the call cannot lead to a null invocation. With no handler attached, the call
        /// does nothing.
        /// </summary>
        public void OnResult (string? p0, string? p1)
        {
            EventHandler<BELRATORConfirmStrongAuthenticationEventArgs>? __h = Handler;
            if (__h != null)
                __h (sender, new BELRATORConfirmStrongAuthenticationEventArgs (p0, p1));
        }
        /// <summary>
        /// True exactly when no handler is attached, which means OnResult would do nothing.
        /// </summary>
        internal static bool __IsEmpty (IBELRATORConfirmStrongAuthenticationListenerImplementor value)
        {
            return value.Handler == null;
        }
    }

}
