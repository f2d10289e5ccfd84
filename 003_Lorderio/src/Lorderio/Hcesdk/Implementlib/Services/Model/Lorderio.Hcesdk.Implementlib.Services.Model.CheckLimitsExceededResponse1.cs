/*
 * Wraps a Java response object carrying one flag, NeedPin, that C# can create, read and set. Reads
 * and writes from C# go out to the Java isNeedPin and setNeedPin methods through _members. The
 * cb_/n_ pairs let Java call back into a managed subclass that overrides NeedPin. The Java object
 * is created in the public constructor, or attached by the runtime through the protected one.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Hcesdk.Implementlib.Services.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CheckLimitsExceededResponse1']"
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/services/model/CheckLimitsExceededResponse1", DoNotGenerateAcw=true)]
	public class CheckLimitsExceededResponse1 : global::Java.Lang.Object {


		/// <summary>
		/// Cached delegate for the getter callback, created on first request.
		/// </summary>
		static Delegate cb_isNeedPin;
#pragma warning disable 0169
		/// <summary>
		/// Named in the getter's Register attribute. It is asked for only when a managed subclass
		/// is registered with Java, and it makes the delegate once.
		/// </summary>
		static Delegate GetIsNeedPinHandler ()
		{
			if (cb_isNeedPin == null)
				cb_isNeedPin = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsNeedPin);
			return cb_isNeedPin;
		}

		static bool n_IsNeedPin (IntPtr jnienv, IntPtr native__this)
		{
			// Gets the managed object for the Java this without taking ownership of the caller's
			// reference.
			global::Lorderio.Hcesdk.Implementlib.Services.Model.CheckLimitsExceededResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CheckLimitsExceededResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual read, so a subclass override decides what Java's isNeedPin() returns.
			return __this.NeedPin;
		}
#pragma warning restore 0169

		static Delegate cb_setNeedPin_Z;
#pragma warning disable 0169
		static Delegate GetSetNeedPin_ZHandler ()
		{
			if (cb_setNeedPin_Z == null)
				cb_setNeedPin_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetNeedPin_Z);
			return cb_setNeedPin_Z;
		}

		/// <summary>
		/// Java's setNeedPin(boolean) arrives here and is forwarded to the virtual setter.
		/// </summary>
		static void n_SetNeedPin_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.CheckLimitsExceededResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CheckLimitsExceededResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NeedPin = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CheckLimitsExceededResponse1']/method[@name='isNeedPin' and count(parameter)=0]"
		public virtual unsafe bool NeedPin {
			[Register ("isNeedPin", "()Z", "GetIsNeedPinHandler")]
			get {
				const string __id = "isNeedPin.()Z";
				try {
					// "()Z" is a Java boolean, which maps directly to a C# bool.
					bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __ret;
				} finally {
				}
			}
			[Register ("setNeedPin", "(Z)V", "GetSetNeedPin_ZHandler")]
			set {
				const string __id = "setNeedPin.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the flag as a single Java boolean argument.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Lookup table built from this Java class name. Every "name.signature" key in this class
		/// is resolved through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/CheckLimitsExceededResponse1", typeof (CheckLimitsExceededResponse1));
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
		/// Wraps an existing Java object. Subclasses chain to it so the runtime can create their
		/// managed peers.
		/// </summary>
		protected CheckLimitsExceededResponse1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CheckLimitsExceededResponse1']/constructor[@name='CheckLimitsExceededResponse1' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CheckLimitsExceededResponse1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when the runtime has already bound one to this
			// instance.
			if (((global::Java.Interop.IJavaPeerable) this).PeerReference.Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			try {
				// Begins creating a Java object for the actual runtime type, which covers managed
				// subclasses.
				var __rm = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// Binds the new object before the constructor step, because FinishCreateInstance
				// calls the ()V constructor on this.
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

	}
}
