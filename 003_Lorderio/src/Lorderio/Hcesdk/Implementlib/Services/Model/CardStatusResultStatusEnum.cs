/*
 * Wraps a Java enum so managed code can read its OK constant, convert strings to constants and
 * back, and list every constant. Each member forwards through the shared _members table to a field
 * or method of the Java class and wraps any returned reference as a managed object. Because the
 * class is sealed and has no registered handlers, calls go from managed code to Java only.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Lorderio.Hcesdk.Implementlib.Services.Model
{
    /// <summary>
    /// Sealed with no handlers, so Java never calls back into managed overrides of this type.
    /// </summary>
    [Register("lorderio/hcesdk/implementlib/services/model/CardStatusResultStatusEnum", DoNotGenerateAcw = true)]
    public sealed class CardStatusResultStatusEnum : global::Java.Lang.Enum
    {
        [Register("OK")]
        public static CardStatusResultStatusEnum Ok
        {
            // Reads the Java static field on every access instead of caching a managed copy.
            get
            {
                const string __id = "OK.Lsibs/hcesdk/implementlib/services/model/CardStatusResultStatusEnum;";

                var __rm = _members.StaticFields.GetObjectValue(__id);
                // GetObject takes ownership of the local reference returned by the field read.
                return global::Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusResultStatusEnum>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Binds this type to the Java enum class and resolves the static field and method keys
        /// used in this file.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("lorderio/hcesdk/implementlib/services/model/CardStatusResultStatusEnum", typeof(CardStatusResultStatusEnum));

        internal static IntPtr class_ref
        {
            // Handle of the bound Java class for use elsewhere in the assembly.
            get => _members.JniPeerType.PeerReference.Handle;
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Class references and descriptions are referenced as-is to match Java names.")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            // Member table that the base Java object uses for this type.
            get { return _members; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Class references and descriptions are referenced as-is to match Java names.")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            // Java class handle that the base class treats as the declaring class of these
            // bindings.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Class references and descriptions are referenced as-is to match Java names.")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            // Managed type that declares these bindings.
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Internal, because instances only come from wrapping existing Java enum constants;
        /// managed code cannot create new Java enum values.
        /// </summary>
        internal CardStatusResultStatusEnum(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardStatusResultStatusEnum']/method[@name='fromValue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("fromValue", "(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/CardStatusResultStatusEnum;", "")]
        public static unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusResultStatusEnum FromValue(string p0)
        {
            // The argument becomes a temporary Java string, which the finally block deletes even
            // if the call throws.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                var __rm = _members.StaticMethods.InvokeObjectMethod("fromValue.(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/CardStatusResultStatusEnum;", __args);
                // The returned constant is wrapped, and the wrapper takes over its local
                // reference.
                return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusResultStatusEnum>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardStatusResultStatusEnum']/method[@name='value' and count(parameter)=0]"
        [Register("value", "()Ljava/lang/String;", "")]
        public unsafe string Value()
        {
            const string __id = "value.()Ljava/lang/String;";
            try
            {
                // The call is nonvirtual because the class is sealed, so there is no managed
                // override to dispatch to.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardStatusResultStatusEnum']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("valueOf", "(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/CardStatusResultStatusEnum;", "")]
        public static unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusResultStatusEnum ValueOf(string p0)
        {
            // Converts the name to a temporary Java string for the standard Java valueOf, which
            // throws when no constant has exactly that name.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                // The Java exception from an unmatched or null name surfaces to the managed caller
                // as a thrown exception.
                var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/CardStatusResultStatusEnum;", __args);
                return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusResultStatusEnum>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Deletes the temporary string whether the lookup succeeds or throws.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardStatusResultStatusEnum']/method[@name='values' and count(parameter)=0]"
        [Register("values", "()[Lsibs/hcesdk/implementlib/services/model/CardStatusResultStatusEnum;", "")]
        public static unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusResultStatusEnum[] Values()
        {
            const string __id = "values.()[Lsibs/hcesdk/implementlib/services/model/CardStatusResultStatusEnum;";
            try
            {
                // Java's values() returns a new array each time, so changing the returned array
                // does not affect the enum.
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
                // GetArray copies the Java array into a managed array of wrappers and releases the
                // local reference to the Java array.
                return (global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusResultStatusEnum[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusResultStatusEnum));
            }
            finally
            {
            }
        }

    }
}
