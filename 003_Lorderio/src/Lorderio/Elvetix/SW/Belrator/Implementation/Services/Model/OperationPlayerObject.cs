/*
 * Exposes a Java model object to managed code. Each property or method call goes through JNI to
 * the Java getter, setter or field of the same name. Strings are copied between Java and .NET,
 * while numbers and flags travel as java.lang.Integer, Long and Boolean objects that may be null.
 * The static _members table, keyed by the Java class name, is the one route for creating the Java
 * instance, invoking its methods and reading its field. Each Java method also has a static n_
 * callback and a lazily built cb_ delegate, named as connector in its Register attribute, so Java
 * can call back into a managed subclass that overrides the virtual member.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model
{
    // Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='OperationPlayerObject']"
    [global::Android.Runtime.Register("lorderio/elvetix/sw/belrator/implementation/services/model/OperationPlayerObject", DoNotGenerateAcw = true)]
    public class OperationPlayerObject : global::Java.Lang.Object {

        /// <summary>
        /// Binds this wrapper to the Java class by its JNI name. Every field read, method call and
        /// constructor call below looks up its target through this one table, so the name must
        /// match the Java class exactly.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/implementation/services/model/OperationPlayerObject", typeof (OperationPlayerObject));

        /// <summary>
        /// Handle of the Java class object, available to other binding code in the assembly. It
        /// hides the base class's member of the same name.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the runtime this class's own member table instead of the base Java.Lang.Object
        /// one, so lookups resolve against the model class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, tells the base class which Java class and managed type this
        /// wrapper was bound for.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Managed type recorded in _members, paired with the Java class handle in ThresholdClass
        /// above.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists, as the runtime does when a reference comes back
        /// from Java. The transfer argument says whether this wrapper takes over, and must later
        /// free, the incoming reference.
        /// </summary>
        protected OperationPlayerObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java instance through its no-argument constructor and binds this wrapper
        /// to it.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe OperationPlayerObject () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle here means a Java object was already attached to this managed
            // peer, so creating a second Java instance is skipped.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Passing the runtime type rather than typeof(OperationPlayerObject) lets a
                // managed subclass get its own Java class instantiated instead of the plain model
                // class.
                JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
                // The handle must be set between the start and finish calls, because
                // FinishCreateInstance acts on this wrapper's handle. TransferLocalRef hands the
                // local reference to the wrapper to manage.
                SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
                // Completes construction on the instance bound above, using the same "()V"
                // signature as the start call.
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }
        /// <summary>
        /// Cached delegate for Java-to-managed calls of getAliasName. It is null until its handler
        /// is first asked for, and the same delegate is returned afterwards.
        /// </summary>
        static Delegate cb_getAliasName;
#pragma warning disable 0169
        /// <summary>
        /// Named as the connector in the getter's Register attribute, so the runtime finds it by
        /// that name rather than through a direct call.
        /// </summary>
        static Delegate GetGetAliasNameHandler ()
        {
            // CreateDelegate wraps n_GetAliasName for calls coming from Java. The cast fixes the
            // native shape as JNI environment and object pointer in, one reference out.
            if (cb_getAliasName == null)
                cb_getAliasName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAliasName);
            return cb_getAliasName;
        }

        /// <summary>
        /// Entry point Java uses for getAliasName when a managed subclass has overridden AliasName.
        /// It finds the managed wrapper for the calling object and returns its property value.
        /// </summary>
        static IntPtr n_GetAliasName (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer is used because the reference to this object belongs to the JNI call
            // frame, not to the wrapper. The null-forgiving operator assumes the Java object has a
            // managed peer here.
            OperationPlayerObject __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.OperationPlayerObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The managed string becomes a new Java string returned as a local reference. A null
            // AliasName gives a null reference.
            return JNIEnv.NewString (__this.AliasName);
        }
#pragma warning restore 0169

        /// <summary>
        /// Same caching as cb_getAliasName, here for the setAliasName callback with one String
        /// argument.
        /// </summary>
        static Delegate cb_setAliasName_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetAliasName_Ljava_lang_String_Handler ()
        {
            if (cb_setAliasName_Ljava_lang_String_ == null)
                cb_setAliasName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAliasName_Ljava_lang_String_);
            return cb_setAliasName_Ljava_lang_String_;
        }

        /// <summary>
        /// Java calls this for setAliasName on a managed subclass. The value is copied into a .NET
        /// string and assigned through the virtual property, so any override receives it.
        /// </summary>
        static void n_SetAliasName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            OperationPlayerObject __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.OperationPlayerObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The argument reference stays owned by Java, hence DoNotTransfer. A null Java string
            // gives null.
            string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.AliasName = p0;
        }
#pragma warning restore 0169

        // Metadata.xml XPath field reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='OperationPlayerObject']/field[@name='reminderIndicator']"
        [Register ("reminderIndicator")]
        protected Java.Lang.Boolean? ReminderIndicator {
            get {
                // Reads the Java field reminderIndicator directly, without calling
                // isReminderIndicator, so an override of that method does not change what this
                // returns. The local reference from the read is handed to the returned wrapper.
                return GetObject<Java.Lang.Boolean> (_members.InstanceFields.GetObjectValue ("reminderIndicator.Ljava/lang/Boolean;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                // A fresh local reference to the value's Java object (zero for null) is made for
                // the write. The finally block deletes it whether or not SetValue throws.
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue ("reminderIndicator.Ljava/lang/Boolean;", this, new JniObjectReference (native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='OperationPlayerObject']/method[@name='getAliasName' and count(parameter)=0]"
        // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='OperationPlayerObject']/method[@name='setAliasName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        public virtual unsafe string? AliasName {
            // The third Register argument names the connector that is used when Java calls an
            // override of this getter.
            [Register ("getAliasName", "()Ljava/lang/String;", "GetGetAliasNameHandler")]
            get {
                try {
                    // The "name.descriptor" key selects getAliasName with no arguments and a
                    // String result. The result comes back as a local reference.
                    JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getAliasName.()Ljava/lang/String;", this, null);
                    // TransferLocalRef lets GetString free that local reference after copying the
                    // characters, so nothing is left behind per call. A null result yields null.
                    return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [Register ("setAliasName", "(Ljava/lang/String;)V", "GetSetAliasName_Ljava_lang_String_Handler")]
            set {
                // The value is first converted to a Java string, because the call takes a
                // reference rather than managed text. A null value becomes a zero handle, which
                // Java sees as null.
                IntPtr native_value = JNIEnv.NewString (value);
                // One argument slot on the stack, matching the single String parameter in the
                // descriptor.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_value);
                try {
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("setAliasName.(Ljava/lang/String;)V", this, __args);
                } finally {
                    // The temporary Java string is released here even if the Java setter throws,
                    // so repeated sets do not fill the local reference table.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }
        /// <summary>
        /// Delegate cache for Java calls of getAliasTypeCode. Unlike the string members, this one
        /// deals in java.lang.Integer objects, which may be null.
        /// </summary>
        static Delegate cb_getAliasTypeCode;
#pragma warning disable 0169
        static Delegate GetGetAliasTypeCodeHandler ()
        {
            if (cb_getAliasTypeCode == null)
                cb_getAliasTypeCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAliasTypeCode);
            return cb_getAliasTypeCode;
        }

        /// <summary>
        /// Used when Java calls getAliasTypeCode on a managed subclass. The value comes from the
        /// virtual property.
        /// </summary>
        static IntPtr n_GetAliasTypeCode (IntPtr jnienv, IntPtr native__this)
        {
            OperationPlayerObject __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.OperationPlayerObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // ToLocalJniHandle makes a new local reference to the Integer's Java object for Java
            // to receive, or zero when the property is null.
            return JNIEnv.ToLocalJniHandle (__this.AliasTypeCode);
        }
#pragma warning restore 0169

        static Delegate cb_setAliasTypeCode_Ljava_lang_Integer_;
#pragma warning disable 0169
        static Delegate GetSetAliasTypeCode_Ljava_lang_Integer_Handler ()
        {
            if (cb_setAliasTypeCode_Ljava_lang_Integer_ == null)
                cb_setAliasTypeCode_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAliasTypeCode_Ljava_lang_Integer_);
            return cb_setAliasTypeCode_Ljava_lang_Integer_;
        }

        static void n_SetAliasTypeCode_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            OperationPlayerObject __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.OperationPlayerObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The Integer arrives as a wrapper around Java's own object rather than being
            // converted to an int. Null stays null, and the setter sees the same Java instance.
            Java.Lang.Integer? p0 = global::Java.Lang.Object.GetObject<Java.Lang.Integer> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.AliasTypeCode = p0;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='OperationPlayerObject']/method[@name='getAliasTypeCode' and count(parameter)=0]"
        // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='OperationPlayerObject']/method[@name='setAliasTypeCode' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
        public virtual unsafe Java.Lang.Integer? AliasTypeCode {
            [Register ("getAliasTypeCode", "()Ljava/lang/Integer;", "GetGetAliasTypeCodeHandler")]
            get {
                try {
                    JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getAliasTypeCode.()Ljava/lang/Integer;", this, null);
                    // The returned Integer wrapper takes over the local reference from the call. A
                    // Java null gives a null wrapper rather than 0.
                    return global::Java.Lang.Object.GetObject<Java.Lang.Integer> (__result.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [Register ("setAliasTypeCode", "(Ljava/lang/Integer;)V", "GetSetAliasTypeCode_Ljava_lang_Integer_Handler")]
            set {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // No new reference is made: the existing handle of the value's wrapper is passed
                // as is, and null is sent as a zero handle.
                __args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                try {
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("setAliasTypeCode.(Ljava/lang/Integer;)V", this, __args);
                } finally {
                    // Keeps the value's wrapper reachable until the Java call has finished, so its
                    // handle cannot be released by a collection while Java still uses it.
                    GC.KeepAlive (value);
                }
            }
        }
        /// <summary>
        /// Delegate cache for the getAmount callback. Amount follows the same Integer pattern as
        /// AliasTypeCode.
        /// </summary>
        static Delegate cb_getAmount;
#pragma warning disable 0169
        static Delegate GetGetAmountHandler ()
        {
            if (cb_getAmount == null)
                cb_getAmount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAmount);
            return cb_getAmount;
        }

        static IntPtr n_GetAmount (IntPtr jnienv, IntPtr native__this)
        {
            OperationPlayerObject __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.OperationPlayerObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.Amount);
        }
#pragma warning restore 0169

        static Delegate cb_setAmount_Ljava_lang_Integer_;
#pragma warning disable 0169
        static Delegate GetSetAmount_Ljava_lang_Integer_Handler ()
        {
            if (cb_setAmount_Ljava_lang_Integer_ == null)
                cb_setAmount_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAmount_Ljava_lang_Integer_);
            return cb_setAmount_Ljava_lang_Integer_;
        }

        static void n_SetAmount_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            OperationPlayerObject __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.OperationPlayerObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Wraps the incoming Integer without taking ownership, then assigns it through the
            // virtual Amount so an override receives it.
            Java.Lang.Integer? p0 = global::Java.Lang.Object.GetObject<Java.Lang.Integer> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Amount = p0;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='OperationPlayerObject']/method[@name='getAmount' and count(parameter)=0]"
        // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='OperationPlayerObject']/method[@name='setAmount' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
        public virtual unsafe Java.Lang.Integer? Amount {
            [Register ("getAmount", "()Ljava/lang/Integer;", "GetGetAmountHandler")]
            get {
                try {
                    // Invokes getAmount on the Java object. The result reference is owned by the
                    // wrapper built on the next line.
                    JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getAmount.()Ljava/lang/Integer;", this, null);
                    return global::Java.Lang.Object.GetObject<Java.Lang.Integer> (__result.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [Register ("setAmount", "(Ljava/lang/Integer;)V", "GetSetAmount_Ljava_lang_Integer_Handler")]
            set {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // As in the AliasTypeCode setter, a null Amount is passed to Java as a null
                // Integer, not as zero.
                __args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                try {
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("setAmount.(Ljava/lang/Integer;)V", this, __args);
                } finally {
                    GC.KeepAlive (value);
                }
            }
        }
        /// <summary>
        /// Delegate cache for getLastRemindDate. The date members carry java.lang.Long objects, so
        /// they may be null.
        /// </summary>
        static Delegate cb_getLastRemindDate;
#pragma warning disable 0169
        static Delegate GetGetLastRemindDateHandler ()
        {
            if (cb_getLastRemindDate == null)
                cb_getLastRemindDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLastRemindDate);
            return cb_getLastRemindDate;
        }

        static IntPtr n_GetLastRemindDate (IntPtr jnienv, IntPtr native__this)
        {
            OperationPlayerObject __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.OperationPlayerObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Returns a new local reference to the Long, or zero when LastRemindDate is null.
            return JNIEnv.ToLocalJniHandle (__this.LastRemindDate);
        }
#pragma warning restore 0169

        static Delegate cb_setLastRemindDate_Ljava_lang_Long_;
#pragma warning disable 0169
        static Delegate GetSetLastRemindDate_Ljava_lang_Long_Handler ()
        {
            if (cb_setLastRemindDate_Ljava_lang_Long_ == null)
                cb_setLastRemindDate_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLastRemindDate_Ljava_lang_Long_);
            return cb_setLastRemindDate_Ljava_lang_Long_;
        }

        /// <summary>
        /// A Java-side setLastRemindDate on a managed subclass lands here. The Long is wrapped
        /// without transfer and set through the virtual property.
        /// </summary>
        static void n_SetLastRemindDate_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            OperationPlayerObject __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.OperationPlayerObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            Java.Lang.Long? p0 = global::Java.Lang.Object.GetObject<Java.Lang.Long> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.LastRemindDate = p0;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='OperationPlayerObject']/method[@name='getLastRemindDate' and count(parameter)=0]"
        // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='OperationPlayerObject']/method[@name='setLastRemindDate' and count(parameter)=1 and parameter[1][@type='java.lang.Long']]"
        public virtual unsafe Java.Lang.Long? LastRemindDate {
            [Register ("getLastRemindDate", "()Ljava/lang/Long;", "GetGetLastRemindDateHandler")]
            get {
                try {
                    // The descriptor ()Ljava/lang/Long; must match the Java method exactly, or the
                    // method lookup fails at call time.
                    JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getLastRemindDate.()Ljava/lang/Long;", this, null);
                    return global::Java.Lang.Object.GetObject<Java.Lang.Long> (__result.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [Register ("setLastRemindDate", "(Ljava/lang/Long;)V", "GetSetLastRemindDate_Ljava_lang_Long_Handler")]
            set {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Passes the Long's existing handle. The KeepAlive in finally keeps that handle
                // valid through the call.
                __args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                try {
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("setLastRemindDate.(Ljava/lang/Long;)V", this, __args);
                } finally {
                    GC.KeepAlive (value);
                }
            }
        }
        /// <summary>
        /// Delegate cache for getPlayerStatusCode, a String member handled like AliasName.
        /// </summary>
        static Delegate cb_getPlayerStatusCode;
#pragma warning disable 0169
        static Delegate GetGetPlayerStatusCodeHandler ()
        {
            if (cb_getPlayerStatusCode == null)
                cb_getPlayerStatusCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPlayerStatusCode);
            return cb_getPlayerStatusCode;
        }

        static IntPtr n_GetPlayerStatusCode (IntPtr jnienv, IntPtr native__this)
        {
            OperationPlayerObject __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.OperationPlayerObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Copies the managed string into a new Java string for the caller. Null maps to a null
            // reference.
            return JNIEnv.NewString (__this.PlayerStatusCode);
        }
#pragma warning restore 0169

        static Delegate cb_setPlayerStatusCode_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetPlayerStatusCode_Ljava_lang_String_Handler ()
        {
            if (cb_setPlayerStatusCode_Ljava_lang_String_ == null)
                cb_setPlayerStatusCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPlayerStatusCode_Ljava_lang_String_);
            return cb_setPlayerStatusCode_Ljava_lang_String_;
        }

        static void n_SetPlayerStatusCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            OperationPlayerObject __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.OperationPlayerObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Java keeps ownership of the incoming string, so it is read with DoNotTransfer before
            // being assigned.
            string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.PlayerStatusCode = p0;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='OperationPlayerObject']/method[@name='getPlayerStatusCode' and count(parameter)=0]"
        // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='OperationPlayerObject']/method[@name='setPlayerStatusCode' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        public virtual unsafe string? PlayerStatusCode {
            [Register ("getPlayerStatusCode", "()Ljava/lang/String;", "GetGetPlayerStatusCodeHandler")]
            get {
                try {
                    // GetString takes ownership of the returned local reference and deletes it
                    // after copying.
                    JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPlayerStatusCode.()Ljava/lang/String;", this, null);
                    return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [Register ("setPlayerStatusCode", "(Ljava/lang/String;)V", "GetSetPlayerStatusCode_Ljava_lang_String_Handler")]
            set {
                // The Java string made here lives only for this call and is deleted in the finally
                // below.
                IntPtr native_value = JNIEnv.NewString (value);
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_value);
                try {
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("setPlayerStatusCode.(Ljava/lang/String;)V", this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }
        /// <summary>
        /// Delegate cache for getPlayerStatusDate, another Long member like LastRemindDate.
        /// </summary>
        static Delegate cb_getPlayerStatusDate;
#pragma warning disable 0169
        static Delegate GetGetPlayerStatusDateHandler ()
        {
            if (cb_getPlayerStatusDate == null)
                cb_getPlayerStatusDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPlayerStatusDate);
            return cb_getPlayerStatusDate;
        }

        static IntPtr n_GetPlayerStatusDate (IntPtr jnienv, IntPtr native__this)
        {
            OperationPlayerObject __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.OperationPlayerObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.PlayerStatusDate);
        }
#pragma warning restore 0169

        static Delegate cb_setPlayerStatusDate_Ljava_lang_Long_;
#pragma warning disable 0169
        static Delegate GetSetPlayerStatusDate_Ljava_lang_Long_Handler ()
        {
            if (cb_setPlayerStatusDate_Ljava_lang_Long_ == null)
                cb_setPlayerStatusDate_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPlayerStatusDate_Ljava_lang_Long_);
            return cb_setPlayerStatusDate_Ljava_lang_Long_;
        }

        /// <summary>
        /// Wraps the incoming Long and assigns it through the virtual PlayerStatusDate, so
        /// overrides see values written from Java.
        /// </summary>
        static void n_SetPlayerStatusDate_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            OperationPlayerObject __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.OperationPlayerObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            Java.Lang.Long? p0 = global::Java.Lang.Object.GetObject<Java.Lang.Long> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.PlayerStatusDate = p0;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='OperationPlayerObject']/method[@name='getPlayerStatusDate' and count(parameter)=0]"
        // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='OperationPlayerObject']/method[@name='setPlayerStatusDate' and count(parameter)=1 and parameter[1][@type='java.lang.Long']]"
        public virtual unsafe Java.Lang.Long? PlayerStatusDate {
            [Register ("getPlayerStatusDate", "()Ljava/lang/Long;", "GetGetPlayerStatusDateHandler")]
            get {
                try {
                    // Calls getPlayerStatusDate on the Java object and wraps the Long it returns.
                    // Null stays null.
                    JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPlayerStatusDate.()Ljava/lang/Long;", this, null);
                    return global::Java.Lang.Object.GetObject<Java.Lang.Long> (__result.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [Register ("setPlayerStatusDate", "(Ljava/lang/Long;)V", "GetSetPlayerStatusDate_Ljava_lang_Long_Handler")]
            set {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null PlayerStatusDate is sent as a zero handle, which the Java setter receives
                // as null.
                __args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                try {
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("setPlayerStatusDate.(Ljava/lang/Long;)V", this, __args);
                } finally {
                    GC.KeepAlive (value);
                }
            }
        }
        /// <summary>
        /// Delegate cache for isReminderIndicator. This member is a method pair rather than a
        /// property, while the protected ReminderIndicator reads the Java field itself.
        /// </summary>
        static Delegate cb_isReminderIndicator;
#pragma warning disable 0169
        static Delegate GetIsReminderIndicatorHandler ()
        {
            if (cb_isReminderIndicator == null)
                cb_isReminderIndicator = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_IsReminderIndicator);
            return cb_isReminderIndicator;
        }

        static IntPtr n_IsReminderIndicator (IntPtr jnienv, IntPtr native__this)
        {
            OperationPlayerObject __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.OperationPlayerObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Calls the virtual IsReminderIndicator so an override answers, then returns a new
            // local reference to the Boolean, or zero for null.
            return JNIEnv.ToLocalJniHandle (__this.IsReminderIndicator ());
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='OperationPlayerObject']/method[@name='isReminderIndicator' and count(parameter)=0]"
        [Register ("isReminderIndicator", "()Ljava/lang/Boolean;", "GetIsReminderIndicatorHandler")]
        public virtual unsafe Java.Lang.Boolean? IsReminderIndicator ()
        {
            try {
                // Goes through the Java method isReminderIndicator, so any logic in it applies,
                // unlike the direct field read in ReminderIndicator. The Boolean may be null.
                JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("isReminderIndicator.()Ljava/lang/Boolean;", this, null);
                return global::Java.Lang.Object.GetObject<Java.Lang.Boolean> (__result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Delegate cache for the setReminderIndicator callback with one Boolean argument.
        /// </summary>
        static Delegate cb_setReminderIndicator_Ljava_lang_Boolean_;
#pragma warning disable 0169
        static Delegate GetSetReminderIndicator_Ljava_lang_Boolean_Handler ()
        {
            if (cb_setReminderIndicator_Ljava_lang_Boolean_ == null)
                cb_setReminderIndicator_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetReminderIndicator_Ljava_lang_Boolean_);
            return cb_setReminderIndicator_Ljava_lang_Boolean_;
        }

        static void n_SetReminderIndicator_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            OperationPlayerObject __this = global::Java.Lang.Object.GetObject<Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.OperationPlayerObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            Java.Lang.Boolean? p0 = global::Java.Lang.Object.GetObject<Java.Lang.Boolean> (native_p0, JniHandleOwnership.DoNotTransfer);
            // Routes Java's setReminderIndicator call to the virtual SetReminderIndicator method,
            // so a managed override handles it.
            __this.SetReminderIndicator (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='OperationPlayerObject']/method[@name='setReminderIndicator' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
        [Register ("setReminderIndicator", "(Ljava/lang/Boolean;)V", "GetSetReminderIndicator_Ljava_lang_Boolean_Handler")]
        public virtual unsafe void SetReminderIndicator (Java.Lang.Boolean? p0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // The Boolean wrapper's own handle is passed, with no new reference made. Null reaches
            // Java as null.
            __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setReminderIndicator.(Ljava/lang/Boolean;)V", this, __args);
            } finally {
                // Keeps p0 reachable until the Java call returns, since only its raw handle was
                // passed.
                GC.KeepAlive (p0);
            }
        }
    }
}
