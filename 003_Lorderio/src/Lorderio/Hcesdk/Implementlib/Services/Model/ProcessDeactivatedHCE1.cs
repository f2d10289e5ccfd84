/*
 * Wraps a Java object that holds one integer reason, readable and writable from managed code
 * through JNI. The Reason property calls the Java getReason and setReason methods by name and
 * signature. The static n_GetReason and n_SetReason_I callbacks let Java reach the managed
 * property, so a managed subclass that overrides Reason also handles calls made from Java. Each
 * callback delegate is created once and then kept in a static field.
 */
using System;
using System.Linq;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Hcesdk.Implementlib.Services.Model {
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/services/model/ProcessDeactivatedHCE1", DoNotGenerateAcw=true)]
	public class ProcessDeactivatedHCE1 : global::Java.Lang.Object {
		/// <summary>
		/// Member cache for this Java class; every call and handle in this type resolves through
		/// it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/ProcessDeactivatedHCE1", typeof (ProcessDeactivatedHCE1));

		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "_members.JniPeerType.PeerReference.Handle is only used when Type is not available.")]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "_members.ManagedPeerType is correct and should not be trimmed.")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance; transfer decides whether this wrapper owns the
		/// reference.
		/// </summary>
		protected ProcessDeactivatedHCE1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ProcessDeactivatedHCE1 ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When a handle already exists, the Java object is already there and construction
			// stops here.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// Creates the Java object, attaches it with SetHandle, then finishes construction
				// on this instance, in that order.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate? cb_getReason;
		static Delegate GetGetReasonHandler ()
		{
			// Lazy creation: the delegate is built on first request and the cached one is returned
			// afterwards.
			if (cb_getReason is null)
				cb_getReason = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetReason);
			return cb_getReason;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Delegate is instantiating object of RuntimeType obtained from Type.GetType on JNIEnv.GetObjectClass.")]
		static int n_GetReason (IntPtr jnienv, IntPtr native__this)
		{
			// Gets the managed peer without owning the reference, then returns the property's int
			// to Java unchanged.
			global::Lorderio.Hcesdk.Implementlib.Services.Model.ProcessDeactivatedHCE1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.ProcessDeactivatedHCE1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Reason;
		}

		static Delegate? cb_setReason_I;
		static Delegate GetSetReason_IHandler ()
		{
			// Builds the setter callback with the marshal signature that takes one int argument.
			if (cb_setReason_I is null)
				cb_setReason_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetReason_I);
			return cb_setReason_I;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Delegate is instantiating object of RuntimeType obtained from Type.GetType on JNIEnv.GetObjectClass.")]
		static void n_SetReason_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.ProcessDeactivatedHCE1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.ProcessDeactivatedHCE1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A Java-side setReason call reaches the managed setter, so overrides of Reason see
			// it.
			__this.Reason = p0;
		}

		/// <summary>
		/// An int has no JNI reference, so neither accessor allocates or releases anything.
		/// </summary>
		public virtual unsafe int Reason {
			[Register ("getReason", "()I", "GetGetReasonHandler")]
			get {
				const string __id = "getReason.()I";
				try {
					// Virtual call to Java getReason; the int result is returned directly.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			[Register ("setReason", "(I)V", "GetSetReason_IHandler")]
			set {
				const string __id = "setReason.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The new value is passed in a one-element stack buffer that is valid only
					// during this call.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}
	}
}
