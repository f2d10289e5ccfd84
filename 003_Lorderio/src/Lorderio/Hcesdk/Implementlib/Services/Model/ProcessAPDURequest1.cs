/*
 * Wraps a Java object that holds a boolean screen-locked flag and a byte-array command, so managed
 * code can read and write both through JNI and a managed subclass can override them. Each member
 * comes as a pair. One half is a public virtual member that calls the Java getter or setter by
 * name and signature. The other is a static n_ callback, built on demand by its Get...Handler
 * method, which Java calls to reach managed code; it finds the managed peer for the Java handle
 * and calls the public member. Byte arrays are copied across the boundary in both directions, not
 * shared.
 */
using System;
using System.Linq;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Hcesdk.Implementlib.Services.Model {
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/services/model/ProcessAPDURequest1", DoNotGenerateAcw=true)]
	public class ProcessAPDURequest1 : global::Java.Lang.Object {
		/// <summary>
		/// Member cache for this Java class; every call, callback registration and class handle in
		/// this type resolves through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/ProcessAPDURequest1", typeof (ProcessAPDURequest1));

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
		/// Used to wrap an existing Java instance instead of creating a new one; transfer controls
		/// whether this wrapper takes ownership of the reference.
		/// </summary>
		protected ProcessAPDURequest1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java object and binds it to this managed instance.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ProcessAPDURequest1 ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the object is being built on behalf of an existing
			// Java instance; creating a second Java object would then detach the peer from it.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// StartCreateInstance is given the runtime type, so a managed subclass is created
				// as its own Java class; SetHandle must attach the reference before
				// FinishCreateInstance, which acts on this instance.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate, built once on first request and then reused from this static field
		/// for every later registration.
		/// </summary>
		static Delegate? cb_isScreenLocked;
		/// <summary>
		/// Returns the callback registered for isScreenLocked, creating it through JNINativeWrapper
		/// the first time.
		/// </summary>
		static Delegate GetIsScreenLockedHandler ()
		{
			if (cb_isScreenLocked is null)
				cb_isScreenLocked = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsScreenLocked);
			return cb_isScreenLocked;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Delegate is instantiating object of RuntimeType obtained from Type.GetType on JNIEnv.GetObjectClass.")]
		static bool n_IsScreenLocked (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the incoming reference belongs to the JNI call, so the wrapper must
			// not delete it; the getter's bool is returned to Java as is.
			global::Lorderio.Hcesdk.Implementlib.Services.Model.ProcessAPDURequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.ProcessAPDURequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ScreenLocked;
		}

		static Delegate? cb_setScreenLocked_Z;
		static Delegate GetSetScreenLocked_ZHandler ()
		{
			// Built lazily like the getter's callback, but with the marshal signature that takes
			// one boolean argument.
			if (cb_setScreenLocked_Z is null)
				cb_setScreenLocked_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetScreenLocked_Z);
			return cb_setScreenLocked_Z;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Delegate is instantiating object of RuntimeType obtained from Type.GetType on JNIEnv.GetObjectClass.")]
		static void n_SetScreenLocked_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.ProcessAPDURequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.ProcessAPDURequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Routes a Java-side setScreenLocked call into the managed property, so an override of
			// its setter receives it.
			__this.ScreenLocked = p0;
		}

		/// <summary>
		/// Boolean flag held by the Java object; the Register attributes on the accessors link them
		/// to the Java isScreenLocked and setScreenLocked methods and to their callback handlers.
		/// </summary>
		public virtual unsafe bool ScreenLocked {
			[Register ("isScreenLocked", "()Z", "GetIsScreenLockedHandler")]
			get {
				const string __id = "isScreenLocked.()Z";
				try {
					// Calls Java isScreenLocked virtually on this object; the boolean comes back
					// directly, with no reference to release.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}

			[Register ("setScreenLocked", "(Z)V", "GetSetScreenLocked_ZHandler")]
			set {
				const string __id = "setScreenLocked.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The boolean is packed into a one-slot argument buffer on the stack, which
					// lasts only for this call.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate? cb_getCommand;
		static Delegate GetGetCommandHandler ()
		{
			if (cb_getCommand is null)
				cb_getCommand = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCommand);
			return cb_getCommand;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Delegate is instantiating object of RuntimeType obtained from Type.GetType on JNIEnv.GetObjectClass.")]
		static IntPtr n_GetCommand (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.ProcessAPDURequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.ProcessAPDURequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed byte array returned by GetCommand is copied into a new Java array, which
			// is handed back to Java as the result.
			return JNIEnv.NewArray (__this.GetCommand ());
		}

		[Register ("getCommand", "()[B", "GetGetCommandHandler")]
		public virtual unsafe byte[] GetCommand ()
		{
			const string __id = "getCommand.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetArray copies the Java array into a new managed byte[] and releases the local
				// reference, so changes to the returned array do not reach the Java object.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate? cb_setCommand_arrayB;
		static Delegate GetSetCommand_arrayBHandler ()
		{
			if (cb_setCommand_arrayB is null)
				cb_setCommand_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCommand_arrayB);
			return cb_setCommand_arrayB;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Delegate is instantiating object of RuntimeType obtained from Type.GetType on JNIEnv.GetObjectClass.")]
		static void n_SetCommand_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.ProcessAPDURequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.ProcessAPDURequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java array is copied into a managed array, the managed setter runs, and its
			// contents are copied back, so element changes made by the setter show up in the
			// caller's Java array; when the Java argument gives no array there is nothing to copy
			// back.
			byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetCommand (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}

		[Register ("setCommand", "([B)V", "GetSetCommand_arrayBHandler")]
		public virtual unsafe void SetCommand (byte[]? p0)
		{
			const string __id = "setCommand.([B)V";
			// NewArray copies p0 into a new Java array, which is passed to the Java setter.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// After the call, the Java array's contents are copied back into p0 so that
				// element changes made by the Java setter show in the caller's array; then the
				// local reference is deleted. When p0 is null, there is neither a copy nor a
				// reference to handle.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps p0 reachable until the copy-back and cleanup have run.
				GC.KeepAlive (p0);
			}
		}
	}
}
