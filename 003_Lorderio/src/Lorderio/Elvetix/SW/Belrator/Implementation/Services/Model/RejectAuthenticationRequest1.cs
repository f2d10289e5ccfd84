/*
 * Wraps an existing Java request object holding two strings: ServiceOperationPlayerCode, a
 * read-write property, and MandateKey, which can be read as a property but is written only through
 * SetMandateKey, whose Java method also returns a String. Calls into Java create a new Java string
 * from the managed argument and delete that local reference in a finally block; returned Java
 * strings are copied into managed strings and their local references released. The n_… callbacks
 * and the cached delegates in the cb_… fields handle the reverse direction, converting raw JNI
 * handles back into this peer and managed strings. All Java access goes through the static
 * _members table on an instance the constructor has already attached.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model
{
    /// <summary>
    /// Maps this type to the named Java class; no Android callable wrapper is emitted
    /// (DoNotGenerateAcw), so the Java class must be present at run time.
    /// </summary>
    [Register(@"lorderio/elvetix/sw/belrator/implementation/services/model/RejectAuthenticationRequest1", DoNotGenerateAcw = true)]
    public class RejectAuthenticationRequest1 : Java.Lang.Object
    {
        // Metadata.xml XPath constructor reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='RejectAuthenticationRequest1']/constructor[@name='RejectAuthenticationRequest1' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe RejectAuthenticationRequest1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when a Java object is already attached, so one managed peer never ends
            // up owning two Java instances.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniObjectReference o;
			
                // Allocates an uninitialised Java object for the runtime type of this, so a
                // managed subclass is resolved by its own type.
                o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
                // The peer takes ownership of the new local reference; this has to happen before
                // FinishCreateInstance, which needs Handle.
                SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java no-argument constructor on the object that was just attached.
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Connector delegate caches, one for each Java method bound in this class, each null until
        /// its Get…Handler is first called and reused after that.
        /// </summary>
        static Delegate cb_getMandateKey;
        static Delegate cb_getServiceOperationPlayerCode;
        static Delegate cb_setServiceOperationPlayerCode_Ljava_lang_String_;
        static Delegate cb_setMandateKey_Ljava_lang_String_;

        /// <summary>
        /// Read-only on the managed side; to change the value, call SetMandateKey, which goes to
        /// the Java setMandateKey method.
        /// </summary>
        public virtual unsafe string MandateKey
        {
	// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='RejectAuthenticationRequest1']/method[@name='getMandateKey' and count(parameter)=0]"
            [Register("getMandateKey", "()Ljava/lang/String;", "GetGetMandateKeyHandler")]
            get
            {
                const string __id = "getMandateKey.()Ljava/lang/String;";
                // Invokes the Java getter virtually and gets back a local reference to a Java
                // String, which may be null.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // GetString copies the Java characters into a managed string and, with
                // TransferLocalRef, releases the local reference afterwards.
                return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for getMandateKey: creates the delegate to n_GetMandateKey once and returns
        /// the cached one on later calls.
        /// </summary>
        static Delegate GetGetMandateKeyHandler()
        {
            if (cb_getMandateKey == null)
                cb_getMandateKey = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetMandateKey);
            return cb_getMandateKey;
        }

        /// <summary>
        /// Callback for a Java call to getMandateKey: finds the managed peer, reads MandateKey and
        /// returns it as a new local Java string owned by the Java caller.
        /// </summary>
        static IntPtr n_GetMandateKey(IntPtr jnienv, IntPtr native__this)
        {
            global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RejectAuthenticationRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RejectAuthenticationRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.NewString (__this.MandateKey);
        }
#pragma warning restore 0169

        /// <summary>
        /// Each read and each write crosses into Java; no copy of the string is kept on the managed
        /// side.
        /// </summary>
        public virtual unsafe string ServiceOperationPlayerCode
        {
	// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='RejectAuthenticationRequest1']/method[@name='getServiceOperationPlayerCode' and count(parameter)=0]"
            [Register("getServiceOperationPlayerCode", "()Ljava/lang/String;", "GetGetServiceOperationPlayerCodeHandler")]
            get
            {
                const string __id = "getServiceOperationPlayerCode.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
	// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='RejectAuthenticationRequest1']/method[@name='setServiceOperationPlayerCode' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register("setServiceOperationPlayerCode", "(Ljava/lang/String;)V", "GetSetServiceOperationPlayerCode_Ljava_lang_String_Handler")]
            set
            {
                const string __id = "setServiceOperationPlayerCode.(Ljava/lang/String;)V";
                // NewString creates a local Java string reference for the argument, which must be
                // released after the call.
                IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_p0);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Deleting the reference in finally releases it even when the Java call
                    // throws, so repeated sets do not pile up local references.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
                }
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Creates the getServiceOperationPlayerCode callback delegate on the first request and
        /// caches it in its cb_ field.
        /// </summary>
        static Delegate GetGetServiceOperationPlayerCodeHandler()
        {
            if (cb_getServiceOperationPlayerCode == null)
                cb_getServiceOperationPlayerCode = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetServiceOperationPlayerCode);
            return cb_getServiceOperationPlayerCode;
        }

        /// <summary>
        /// Callback for a Java call to getServiceOperationPlayerCode: reads the managed property
        /// and returns a new local Java string.
        /// </summary>
        static IntPtr n_GetServiceOperationPlayerCode(IntPtr jnienv, IntPtr native__this)
        {
            global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RejectAuthenticationRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RejectAuthenticationRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.NewString (__this.ServiceOperationPlayerCode);
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// Builds the setter callback delegate once, with the (env, this, object) to void marshal
        /// shape.
        /// </summary>
        static Delegate GetSetServiceOperationPlayerCode_Ljava_lang_String_Handler()
        {
            if (cb_setServiceOperationPlayerCode_Ljava_lang_String_ == null)
                cb_setServiceOperationPlayerCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_SetServiceOperationPlayerCode_Ljava_lang_String_);
            return cb_setServiceOperationPlayerCode_Ljava_lang_String_;
        }

        /// <summary>
        /// Callback for a Java call to setServiceOperationPlayerCode: the string handle still
        /// belongs to the Java caller, so it is read with DoNotTransfer and not deleted here.
        /// </summary>
        static void n_SetServiceOperationPlayerCode_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RejectAuthenticationRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RejectAuthenticationRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ServiceOperationPlayerCode = p0;
        }
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='RejectAuthenticationRequest1']/method[@name='setMandateKey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("setMandateKey", "(Ljava/lang/String;)Ljava/lang/String;", "GetSetMandateKey_Ljava_lang_String_Handler")]
        public virtual unsafe string SetMandateKey(string p0)
        {
            const string __id = "setMandateKey.(Ljava/lang/String;)Ljava/lang/String;";
            // The argument string is created as a local reference and deleted in the finally block
            // below, whether or not the call throws.
            IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                // The returned reference is released by GetString (TransferLocalRef); the argument
                // reference is released separately in finally.
                return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Connector for setMandateKey; because this Java method returns a String, its delegate
        /// uses the (env, this, object) to object shape instead of the void one.
        /// </summary>
        static Delegate GetSetMandateKey_Ljava_lang_String_Handler()
        {
            if (cb_setMandateKey_Ljava_lang_String_ == null)
                cb_setMandateKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L) n_SetMandateKey_Ljava_lang_String_);
            return cb_setMandateKey_Ljava_lang_String_;
        }

        /// <summary>
        /// Callback for a Java call to setMandateKey: reads the argument without taking ownership,
        /// calls the managed SetMandateKey and returns its result as a new local Java string.
        /// </summary>
        static IntPtr n_SetMandateKey_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RejectAuthenticationRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RejectAuthenticationRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = global::Android.Runtime.JNIEnv.NewString (__this.SetMandateKey (p0));
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Shared table that resolves the Java class and methods by name and JNI signature for the
        /// constructor and every accessor; the class name must match the Java class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/implementation/services/model/RejectAuthenticationRequest1", typeof (RejectAuthenticationRequest1));
        /// <summary>
        /// Supplies this type's member table to the base class.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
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
        /// Reports this type's Java class handle to the base class.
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
        /// Wraps a Java reference that already exists, for example when GetObject turns a returned
        /// handle into a managed object; transfer states whether this peer takes ownership.
        /// </summary>
        protected RejectAuthenticationRequest1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

    }
}
