/*
 * Exposes a Java enum to managed code through JNI. Each static property reads one enum constant
 * from a static field of the Java class and wraps the reference it gets back. FromValue, ValueOf
 * and Values call the class's static methods, naming each one by a name-and-signature string.
 * Every lookup goes through the single _members table, which is keyed on the Java class path, so
 * all members resolve against that one class. Managed code never constructs an instance here;
 * instances only come from wrapping references that the Java side returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Hcesdk.Implementlib.Services.Model {
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/services/model/PINEntryResultEnum", DoNotGenerateAcw = true)]
	public sealed class PINEntryResultEnum : global::Java.Lang.Enum {
		/// <summary>
		/// Shared JNI member cache for this Java class; every field read, method call and class
		/// handle below resolves through it, so the class path given here decides which Java class
		/// all of them reach.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/PINEntryResultEnum", typeof (PINEntryResultEnum));

		[Register ("PIN_ENTRY_OK")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.PINEntryResultEnum PinEntryOk {
			get {
				// GetObjectValue yields a new local reference; TransferLocalRef hands it to the
				// wrapper, which then owns and releases it, and the trailing ! assumes the static
				// field is never null.
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.PINEntryResultEnum> (_members.StaticFields.GetObjectValue ("PIN_ENTRY_OK.Lsibs/hcesdk/implementlib/services/model/PINEntryResultEnum;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("PIN_ENTRY_CANCELLED")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.PINEntryResultEnum PinEntryCancelled {
			get {
				// Same read as PinEntryOk, for a different static field of the same class; the
				// wrapper takes ownership of the local reference in the same way.
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.PINEntryResultEnum> (_members.StaticFields.GetObjectValue ("PIN_ENTRY_CANCELLED.Lsibs/hcesdk/implementlib/services/model/PINEntryResultEnum;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("PIN_ENTRY_ERROR")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.PINEntryResultEnum PinEntryError {
			get {
				// Same pattern again: the field named in the string is read, and its local
				// reference is passed to the wrapper.
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.PINEntryResultEnum> (_members.StaticFields.GetObjectValue ("PIN_ENTRY_ERROR.Lsibs/hcesdk/implementlib/services/model/PINEntryResultEnum;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Raw JNI class handle of the Java type, taken from the member cache rather than looked up
		/// again by name.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets the Java.Lang.Object base find the member table used for all calls made on this
		/// instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base class which Java class and managed type
		/// declare these members, so member lookups through _members are made against this type.
		/// </summary>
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
		/// Wraps an existing Java reference; transfer says whether the wrapper takes over that
		/// reference or leaves its release to the caller.
		/// </summary>
		internal PINEntryResultEnum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("fromValue", "(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/PINEntryResultEnum;", "")]
		public static unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.PINEntryResultEnum FromValue (string p0)
		{
			// The managed string is copied into a new Java string local reference, and the finally
			// block deletes it whether or not the Java call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Calls the static Java method by name and JNI signature with the single string
				// argument; the returned reference is wrapped, and the wrapper takes ownership of
				// it.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromValue.(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/PINEntryResultEnum;", __args);
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.PINEntryResultEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[Register ("value", "()Ljava/lang/String;", "")]
		public unsafe string Value ()
		{
			try {
				// The call is nonvirtual, so the value() implementation declared on this Java
				// class runs; GetString converts the result to a managed string and releases the
				// local reference.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("value.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[Register ("valueOf", "(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/PINEntryResultEnum;", "")]
		public static unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.PINEntryResultEnum ValueOf (string p0)
		{
			// ValueOf uses the same sequence as FromValue (new string reference, static call,
			// wrap, delete in finally), but reaches the Java valueOf method.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/PINEntryResultEnum;", __args);
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.PINEntryResultEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[Register ("values", "()[Lsibs/hcesdk/implementlib/services/model/PINEntryResultEnum;", "")]
		public static unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.PINEntryResultEnum[] Values ()
		{
			try {
				// values() takes no arguments, so null is passed; GetArray builds a managed array
				// with one wrapper for each element of the Java array and takes ownership of the
				// array's local reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lsibs/hcesdk/implementlib/services/model/PINEntryResultEnum;", null);
				return (global::Lorderio.Hcesdk.Implementlib.Services.Model.PINEntryResultEnum[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Lorderio.Hcesdk.Implementlib.Services.Model.PINEntryResultEnum));
			} finally {
			}
		}
	}
}
