/*
 * Binds an existing Java host card emulation service class so managed code can drive it and
 * override its callbacks. Managed-to-Java calls look up each Java method by its name and signature
 * through the shared `_members` table. `OnDeactivated` and `ProcessCommandApdu` are also
 * registered in the other direction: Java invokes the static `n_` methods, which find the managed
 * peer and dispatch to the managed override. Byte arrays cross the boundary as fresh copies, and
 * their contents are copied back after each call so writes on the far side reach the caller's
 * array.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Android.Util;
using Java.Interop;


namespace Lorderio.Hcesdk.Implementlib.Contactless {

	/// <summary>
	/// `DoNotGenerateAcw=true` means no Java wrapper class is generated for this type; it binds to
	/// the named Java class as it already exists.
	/// </summary>
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/contactless/CardService", DoNotGenerateAcw=true)]
	public class CardService : global::Android.Nfc.CardEmulators.HostApduService {


		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.contactless']/class[@name='CardService']/method[@name='a' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("a", "([B)V", "")]
		public unsafe void A (byte[] p0)
		{
			// `JNIEnv.NewArray` builds a separate Java byte array from `p0`'s contents, so the
			// Java method works on a copy rather than on managed memory.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The nonvirtual call always runs this Java class's own `a`, even if a Java
				// subclass overrides it.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("a.([B)V", this, __args);
			} finally {
				// The copy-back runs in `finally`, so bytes the Java method wrote into the array
				// reach `p0` even if the call throws. The local reference is deleted only after
				// `CopyArray` has read from it.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps `p0` reachable until the native call and copy-back are finished.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.contactless']/class[@name='CardService']/method[@name='onDeactivated' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onDeactivated", "(I)V", "GetOnDeactivated_IHandler")]
		public override unsafe void OnDeactivated ([global::Android.Runtime.GeneratedEnum] global::Android.Nfc.CardEmulators.DeactivationReason p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The deactivation reason crosses JNI as its underlying `int`, matching the `(I)V`
				// signature.
				__args [0] = new JniArgumentValue ((int) p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onDeactivated.(I)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Caches the JNI callback delegate, which is created lazily on the first request for the
		/// handler named in `OnDeactivated`'s `Register` attribute.
		/// </summary>
		static Delegate cb_onDeactivated_I;
#pragma warning disable 0169
		static Delegate GetOnDeactivated_IHandler ()
		{
			if (cb_onDeactivated_I == null)
				cb_onDeactivated_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnDeactivated_I);
			return cb_onDeactivated_I;
		}

		/// <summary>
		/// Entry point used when Java calls `onDeactivated` on an object whose managed type
		/// overrides it. `DoNotTransfer` leaves ownership of the Java reference with the caller.
		/// </summary>
		static void n_OnDeactivated_I (IntPtr jnienv, IntPtr native__this, int native_p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Contactless.CardService __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Contactless.CardService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the `int` back to the enum. A value with no named member still passes
			// through as a plain number.
			global::Android.Nfc.CardEmulators.DeactivationReason p0 = (global::Android.Nfc.CardEmulators.DeactivationReason) native_p0;
			__this.OnDeactivated (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.contactless']/class[@name='CardService']/method[@name='processCommandApdu' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='android.os.Bundle']]"
		[Register ("processCommandApdu", "([BLandroid/os/Bundle;)[B", "GetProcessCommandApdu_arrayBLandroid_os_Bundle_Handler")]
		public override unsafe byte[] ProcessCommandApdu (byte[] p0, global::Android.OS.Bundle p1)
		{
			// Same marshaling as in `A`: the command APDU is copied into a new Java array before
			// the call.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// A null `Bundle` is passed as a zero handle, which Java receives as null.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("processCommandApdu.([BLandroid/os/Bundle;)[B", this, __args);
				// The Java response array is copied into a new managed `byte[]`.
				// `TransferLocalRef` hands the returned local reference to `GetArray` for release.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// The command array is copied back and its reference freed even when the call
				// throws, as in `A`.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Lazily created callback delegate for `processCommandApdu`, shared by all instances.
		/// </summary>
		static Delegate cb_processCommandApdu_arrayBLandroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetProcessCommandApdu_arrayBLandroid_os_Bundle_Handler ()
		{
			if (cb_processCommandApdu_arrayBLandroid_os_Bundle_ == null)
				cb_processCommandApdu_arrayBLandroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_ProcessCommandApdu_arrayBLandroid_os_Bundle_);
			return cb_processCommandApdu_arrayBLandroid_os_Bundle_;
		}

		/// <summary>
		/// Java-to-managed path for each incoming command: copy the Java command into a managed
		/// array, run the managed override, and wrap its response in a new Java array.
		/// </summary>
		static IntPtr n_ProcessCommandApdu_arrayBLandroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Lorderio.Hcesdk.Implementlib.Contactless.CardService __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Contactless.CardService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Android.OS.Bundle p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewArray (__this.ProcessCommandApdu (p0, p1));
			// Writes any changes the override made to the managed command array back into Java's
			// original array. This runs only after the response has been built.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Single per-class lookup table keyed by the Java class name. Every method ID, the
		/// constructor and the threshold properties resolve through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/contactless/CardService", typeof (CardService));

		/// <summary>
		/// Handle of the bound Java class, taken from `_members`.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// `ThresholdClass` and `ThresholdType` tell the runtime which Java class and managed
			// type this binding stands for, so calls on instances of managed subclasses can be
			// told apart from calls on this exact type.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an already existing Java object. `transfer` decides whether this wrapper takes
		/// ownership of `javaReference`.
		/// </summary>
		protected CardService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='lorderio.hcesdk.implementlib.contactless']/class[@name='CardService']/constructor[@name='CardService' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CardService () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, for example when the runtime itself is constructing this
			// peer, no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Two-step creation: `StartCreateInstance` allocates the Java object for the
				// runtime type (which may be a managed subclass), `SetHandle` binds it to this
				// wrapper and takes the local reference, and `FinishCreateInstance` runs the `()V`
				// constructor.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}
}
