/*
 * Binds a Java class that carries three registration-state names as string constants, from an app
 * not registered to one registered with cards. The constants are compile-time values, so reading
 * them needs no JNI call. The rest of the class only ties a managed object to a Java instance
 * through _members.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model;

namespace Lorderio.Elvetix.SW.Belrator.Model
{
    [Register("lorderio/elvetix/sw/belrator/model/SDKStatusEnum", DoNotGenerateAcw = true)]
    public class SDKStatusEnum : Java.Lang.Object
    {
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Register names the Java static field this constant mirrors; the value is the same text
        /// as the field name.
        /// </summary>
        [Register ("APP_NOT_REGISTER")]
        public const string AppNotRegister = "APP_NOT_REGISTER";
        
        [Register ("APP_REGISTERED_WITHOUT_CARDS")]
        public const string AppRegisteredWithoutCards = "APP_REGISTERED_WITHOUT_CARDS";
        
        [Register ("APP_REGISTERED_WITH_CARDS")]
        public const string AppRegisteredWithCards = "APP_REGISTERED_WITH_CARDS";
        
        /// <summary>
        /// Shared table of JNI lookups for this Java class; the constants above do not use it.
        /// </summary>
        static readonly JniPeerMembers _members =  new XAPeerMembers ("lorderio/elvetix/sw/belrator/model/SDKStatusEnum", typeof (SDKStatusEnum));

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

        /// <summary>
        /// Wraps an existing Java reference without creating a new object.
        /// </summary>
        protected SDKStatusEnum(IntPtr javaReference, JniHandleOwnership transfer) 
            : base(javaReference, transfer){}

        /// <summary>
        /// Creates a new Java instance; a handle already set means the object exists and creation
        /// is skipped.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe SDKStatusEnum() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;
            try {
                JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }
    }
}
