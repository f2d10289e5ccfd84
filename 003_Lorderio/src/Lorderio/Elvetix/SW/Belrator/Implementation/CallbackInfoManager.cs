/*
 * Managed peer for a Java class that exposes no Java members beyond its no-argument constructor.
 * The static _members table is resolved from the Java class name. It supplies the class handle to
 * class_ref and ThresholdClass and the managed type to ThresholdType, and the public constructor
 * uses it to create the Java object.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Elvetix.SW.Belrator.Implementation
{
    [Register("lorderio/elvetix/sw/belrator/implementation/CallbackInfoManager", DoNotGenerateAcw = true)]
    public class CallbackInfoManager : global::Java.Lang.Object
    {
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Resolved once from this Java class name and read by every member, so the name must match
        /// the Register attribute on the class.
        /// </summary>
        static readonly JniPeerMembers _members =  new XAPeerMembers ("lorderio/elvetix/sw/belrator/implementation/CallbackInfoManager", typeof (CallbackInfoManager));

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

        protected CallbackInfoManager(IntPtr javaReference, JniHandleOwnership transfer) 
            : base(javaReference, transfer){}

        [Register(".ctor", "()V", "")]
        public unsafe CallbackInfoManager() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;
            try {
                JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
                // The local reference is handed to this object before FinishCreateInstance runs
                // the Java ()V constructor, so the peer is already attached when that constructor
                // runs.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }
    }
}
