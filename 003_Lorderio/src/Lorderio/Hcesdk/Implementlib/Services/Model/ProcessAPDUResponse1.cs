/*
 * Wraps a Java object that carries one byte-array command, and lets managed code get or set it
 * through JNI. Each direction has a managed entry point (GetCommand and SetCommand, which call the
 * Java methods by name and signature) and a static n_ callback that Java uses to reach managed
 * code. Each callback's Get...Handler method creates and caches its delegate on first use. Arrays
 * cross the boundary by copying, and the set path copies contents back after the call, so element
 * changes made by the callee are seen by the caller.
 */
using System;
using System.Linq;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Hcesdk.Implementlib.Services.Model {
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/services/model/ProcessAPDUResponse1", DoNotGenerateAcw=true)]
	public class ProcessAPDUResponse1 : global::Java.Lang.Object {
		/// <summary>
		/// Member cache keyed on this Java class path; the calls, class handle and constructor
		/// below all use it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/ProcessAPDUResponse1", typeof (ProcessAPDUResponse1));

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
		/// Wraps an existing Java reference without creating a new Java object.
		/// </summary>
		protected ProcessAPDUResponse1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ProcessAPDUResponse1 ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java handle is already attached, so the object is not created
			// twice.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// Creates the Java object for the runtime type, attaches its handle and only then
				// completes construction; FinishCreateInstance needs the handle already set.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the getCommand callback, null until GetGetCommandHandler first runs.
		/// </summary>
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
			// Finds the managed peer for the Java handle without taking ownership, then copies the
			// managed result into a new Java array.
			global::Lorderio.Hcesdk.Implementlib.Services.Model.ProcessAPDUResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.ProcessAPDUResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetCommand ());
		}

		[Register ("getCommand", "()[B", "GetGetCommandHandler")]
		public virtual unsafe byte[] GetCommand ()
		{
			const string __id = "getCommand.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The Java array is copied into a fresh managed byte[]; editing that copy does not
				// change the Java object's data.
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
			global::Lorderio.Hcesdk.Implementlib.Services.Model.ProcessAPDUResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.ProcessAPDUResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The incoming Java array is copied out, the managed SetCommand runs, and the contents
			// are copied back so that any edits made to the elements are visible to Java.
			byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetCommand (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}

		[Register ("setCommand", "([B)V", "GetSetCommand_arrayBHandler")]
		public virtual unsafe void SetCommand (byte[]? p0)
		{
			const string __id = "setCommand.([B)V";
			// p0 is copied into a new Java array for the call.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The Java array's contents are copied back into p0 and its local reference is
				// deleted; both steps are skipped when p0 is null.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// Stops p0 from being collected before this finally block completes.
				GC.KeepAlive (p0);
			}
		}
	}
}
