/*
 * Wraps a Java request object that holds one 64-bit amount, letting C# create it and read or write
 * the amount through the Java getter and setter. Calls from C# go out through _members to the Java
 * methods. The cb_/n_ pairs carry calls the other way, so Java can reach a managed subclass that
 * overrides Amount. The public constructor creates the Java object, which must exist before Amount
 * is used.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Hcesdk.Implementlib.Services.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='ChangeCountersAccumulatorRequest1']"
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/services/model/ChangeCountersAccumulatorRequest1", DoNotGenerateAcw=true)]
	public class ChangeCountersAccumulatorRequest1 : global::Java.Lang.Object {


		/// <summary>
		/// Cached callback delegate. It stays null until the runtime first asks for the getter
		/// handler.
		/// </summary>
		static Delegate cb_getAmount;
#pragma warning disable 0169
		/// <summary>
		/// Named in the getter's Register attribute. The runtime calls it when it registers native
		/// methods for a managed subclass. It builds the wrapper delegate on first use and returns
		/// the cached one afterwards.
		/// </summary>
		static Delegate GetGetAmountHandler ()
		{
			if (cb_getAmount == null)
				cb_getAmount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetAmount);
			return cb_getAmount;
		}

		/// <summary>
		/// Entry point when Java calls getAmount() on an object that has a managed subclass peer.
		/// </summary>
		static long n_GetAmount (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed object for the Java this. DoNotTransfer is used because the
			// reference belongs to the JNI caller and is only valid for this call.
			global::Lorderio.Hcesdk.Implementlib.Services.Model.ChangeCountersAccumulatorRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.ChangeCountersAccumulatorRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the virtual property, so a subclass override supplies the value that
			// Java receives.
			return __this.Amount;
		}
#pragma warning restore 0169

		static Delegate cb_setAmount_J;
#pragma warning disable 0169
		static Delegate GetSetAmount_JHandler ()
		{
			if (cb_setAmount_J == null)
				cb_setAmount_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetAmount_J);
			return cb_setAmount_J;
		}

		/// <summary>
		/// Reverse of n_GetAmount: Java's setAmount lands here and the value goes through the
		/// virtual setter.
		/// </summary>
		static void n_SetAmount_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.ChangeCountersAccumulatorRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.ChangeCountersAccumulatorRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Amount = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='ChangeCountersAccumulatorRequest1']/method[@name='getAmount' and count(parameter)=0]"
		public virtual unsafe long Amount {
			[Register ("getAmount", "()J", "GetGetAmountHandler")]
			get {
				const string __id = "getAmount.()J";
				try {
					// "()J" names a Java long, so the full signed 64-bit range passes through
					// unchanged. For example, -1 or long.MaxValue come back exactly.
					long __ret = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __ret;
				} finally {
				}
			}
			[Register ("setAmount", "(J)V", "GetSetAmount_JHandler")]
			set {
				const string __id = "setAmount.(J)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Packs the value as a single Java long argument for setAmount(J)V.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Shared lookup table for this Java class, used by Amount, the constructor and the
		/// overrides below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/ChangeCountersAccumulatorRequest1", typeof (ChangeCountersAccumulatorRequest1));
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
		/// Wraps a Java object that already exists. A subclass must chain to it so that the runtime
		/// can build its managed peer.
		/// </summary>
		protected ChangeCountersAccumulatorRequest1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='ChangeCountersAccumulatorRequest1']/constructor[@name='ChangeCountersAccumulatorRequest1' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ChangeCountersAccumulatorRequest1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the runtime has attached an existing Java object to
			// this instance. Returning early here avoids creating a second Java object.
			if (((global::Java.Interop.IJavaPeerable) this).PeerReference.Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			try {
				// Starts creating a Java object for the runtime type of this, which may be a
				// managed subclass rather than this class.
				var __rm = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// The handle must be set before FinishCreateInstance, because that step runs the
				// Java ()V constructor on this instance.
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

	}
}
