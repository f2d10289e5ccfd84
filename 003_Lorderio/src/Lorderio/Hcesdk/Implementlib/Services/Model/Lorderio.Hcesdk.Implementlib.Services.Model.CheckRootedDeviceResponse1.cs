/*
 * Wraps a Java response object with two boolean flags, Rooted and RootedWithoutBusyBox, each read
 * and written through its own Java getter and setter. C# property access calls out to Java through
 * _members. The cb_/n_ pairs route Java calls back into managed subclasses that override either
 * property. The two flags are separate Java values, and no code here keeps them consistent with
 * each other. The Java object comes from the public constructor, or is attached by the runtime
 * through the protected one.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Hcesdk.Implementlib.Services.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CheckRootedDeviceResponse1']"
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/services/model/CheckRootedDeviceResponse1", DoNotGenerateAcw=true)]
	public class CheckRootedDeviceResponse1 : global::Java.Lang.Object {


		/// <summary>
		/// Getter callback delegate for Rooted, left null until first requested.
		/// </summary>
		static Delegate cb_isRooted;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of Rooted's getter. It builds the wrapper delegate once
		/// and then returns the cached one.
		/// </summary>
		static Delegate GetIsRootedHandler ()
		{
			if (cb_isRooted == null)
				cb_isRooted = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsRooted);
			return cb_isRooted;
		}

		static bool n_IsRooted (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed object for the Java this. DoNotTransfer leaves the reference with
			// the JNI caller.
			global::Lorderio.Hcesdk.Implementlib.Services.Model.CheckRootedDeviceResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CheckRootedDeviceResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual property, so an override decides Java's isRooted() result.
			return __this.Rooted;
		}
#pragma warning restore 0169

		static Delegate cb_setRooted_Z;
#pragma warning disable 0169
		static Delegate GetSetRooted_ZHandler ()
		{
			if (cb_setRooted_Z == null)
				cb_setRooted_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetRooted_Z);
			return cb_setRooted_Z;
		}

		/// <summary>
		/// Java's setRooted(boolean) lands here and is forwarded to the virtual setter.
		/// </summary>
		static void n_SetRooted_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.CheckRootedDeviceResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CheckRootedDeviceResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Rooted = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CheckRootedDeviceResponse1']/method[@name='isRooted' and count(parameter)=0]"
		public virtual unsafe bool Rooted {
			[Register ("isRooted", "()Z", "GetIsRootedHandler")]
			get {
				const string __id = "isRooted.()Z";
				try {
					// Calls Java isRooted(), whose "()Z" signature returns a boolean.
					bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __ret;
				} finally {
				}
			}
			[Register ("setRooted", "(Z)V", "GetSetRooted_ZHandler")]
			set {
				const string __id = "setRooted.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Sends the flag as the single boolean argument of setRooted(Z)V.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Second callback pair, for RootedWithoutBusyBox. It follows the same pattern as Rooted
		/// but uses its own cache fields.
		/// </summary>
		static Delegate cb_isRootedWithoutBusyBox;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate that Java uses to read RootedWithoutBusyBox from a managed subclass,
		/// and caches it after the first call.
		/// </summary>
		static Delegate GetIsRootedWithoutBusyBoxHandler ()
		{
			if (cb_isRootedWithoutBusyBox == null)
				cb_isRootedWithoutBusyBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsRootedWithoutBusyBox);
			return cb_isRootedWithoutBusyBox;
		}

		static bool n_IsRootedWithoutBusyBox (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed object for the Java this, without taking ownership of the
			// reference.
			global::Lorderio.Hcesdk.Implementlib.Services.Model.CheckRootedDeviceResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CheckRootedDeviceResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual property, so a subclass override applies to this flag
			// independently of Rooted.
			return __this.RootedWithoutBusyBox;
		}
#pragma warning restore 0169

		static Delegate cb_setRootedWithoutBusyBox_Z;
#pragma warning disable 0169
		static Delegate GetSetRootedWithoutBusyBox_ZHandler ()
		{
			if (cb_setRootedWithoutBusyBox_Z == null)
				cb_setRootedWithoutBusyBox_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetRootedWithoutBusyBox_Z);
			return cb_setRootedWithoutBusyBox_Z;
		}

		static void n_SetRootedWithoutBusyBox_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// Same lookup as in the other callbacks, for the incoming setter call.
			global::Lorderio.Hcesdk.Implementlib.Services.Model.CheckRootedDeviceResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CheckRootedDeviceResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Writes through the virtual setter. Rooted is left untouched.
			__this.RootedWithoutBusyBox = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CheckRootedDeviceResponse1']/method[@name='isRootedWithoutBusyBox' and count(parameter)=0]"
		public virtual unsafe bool RootedWithoutBusyBox {
			[Register ("isRootedWithoutBusyBox", "()Z", "GetIsRootedWithoutBusyBoxHandler")]
			get {
				const string __id = "isRootedWithoutBusyBox.()Z";
				try {
					// Separate Java call from the one behind Rooted, so the two values may differ.
					bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __ret;
				} finally {
				}
			}
			[Register ("setRootedWithoutBusyBox", "(Z)V", "GetSetRootedWithoutBusyBox_ZHandler")]
			set {
				const string __id = "setRootedWithoutBusyBox.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Packs the new value as a Java boolean for setRootedWithoutBusyBox(Z)V.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Shared table that resolves all four property methods and the constructor by their
		/// "name.signature" keys.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/CheckRootedDeviceResponse1", typeof (CheckRootedDeviceResponse1));
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1805:Do not initialize unnecessarily", Justification = "extra work that isn't necessary, and implies more knowledge than we have.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1805:Do not initialize unnecessarily", Justification = "extra work that isn't necessary, and implies more knowledge than we have.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1805:Do not initialize unnecessarily", Justification = "extra work that isn't necessary, and implies more knowledge than we have.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. The runtime uses it for Java-created instances, and
		/// subclasses must chain to it.
		/// </summary>
		protected CheckRootedDeviceResponse1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CheckRootedDeviceResponse1']/constructor[@name='CheckRootedDeviceResponse1' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CheckRootedDeviceResponse1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already bound, so constructing a peer for an
			// existing object does not create another one.
			if (((global::Java.Interop.IJavaPeerable) this).PeerReference.Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			try {
				// Starts creating a Java object for the actual runtime type, which may be a
				// managed subclass.
				var __rm = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// Takes over the new local reference. This must happen before FinishCreateInstance
				// runs the ()V constructor on this instance.
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

	}
}
