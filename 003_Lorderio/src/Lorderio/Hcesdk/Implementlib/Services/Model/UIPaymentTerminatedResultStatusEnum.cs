/*
 * Managed view of a Java enum of result statuses. Only the constant OK is bound as a property.
 * Each member calls into the Java class through _members: Ok reads a static field, FromValue and
 * ValueOf turn a string into a constant, Value turns a constant back into a string, and Values
 * returns all constants as a managed array. String arguments are copied into a temporary Java
 * string that is freed afterwards, and every returned Java reference becomes a managed peer. The
 * class is sealed and has only an internal handle constructor, so instances come only from these
 * calls.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Hcesdk.Implementlib.Services.Model {
	[Register ("lorderio/hcesdk/implementlib/services/model/UIPaymentTerminatedResultStatusEnum", DoNotGenerateAcw=true)]
	public sealed partial class UIPaymentTerminatedResultStatusEnum : global::Java.Lang.Enum {

		/// <summary>
		/// Per-class table holding the Java class name and managed type. It resolves the static
		/// field and method keys below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/UIPaymentTerminatedResultStatusEnum", typeof (UIPaymentTerminatedResultStatusEnum));

		/// <summary>
		/// Each access reads the Java static field over JNI again; nothing is cached in this class.
		/// </summary>
		[Register ("OK")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.UIPaymentTerminatedResultStatusEnum? Ok {
			get {
				const string __id = "OK.Lsibs/hcesdk/implementlib/services/model/UIPaymentTerminatedResultStatusEnum;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				// The local reference from the field read is released once the peer is found or
				// made.
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.UIPaymentTerminatedResultStatusEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal  new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor. It is used when wrapping enum constants that Java returns.
		/// </summary>
		internal UIPaymentTerminatedResultStatusEnum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Turns a string into a constant by calling Java's static fromValue. What happens for an
		/// unmatched string is decided on the Java side.
		/// </summary>
		[Register ("fromValue", "(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/UIPaymentTerminatedResultStatusEnum;", "")]
		public static unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.UIPaymentTerminatedResultStatusEnum? FromValue (string? p0)
		{
			// Temporary Java string for the argument. A null p0 gives a zero handle.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				const string __id = "fromValue.(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/UIPaymentTerminatedResultStatusEnum;";
				// Static call, with no instance involved.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.UIPaymentTerminatedResultStatusEnum>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The temporary string is freed even if the Java call throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Returns the string that Java's value() method gives for this constant.
		/// </summary>
		[Register ("value", "()Ljava/lang/String;", "")]
		public unsafe string? Value ()
		{
			const string __id = "value.()Ljava/lang/String;";
			try {
				// Called non-virtually, on this class's own declaration of value().
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Copies the Java string into a managed string and releases the local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// The standard Java enum lookup by constant name. Java throws IllegalArgumentException for
		/// an unknown name and NullPointerException for null, and these surface as managed
		/// exceptions.
		/// </summary>
		[Register ("valueOf", "(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/UIPaymentTerminatedResultStatusEnum;", "")]
		public static unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.UIPaymentTerminatedResultStatusEnum? ValueOf (string? p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				const string __id = "valueOf.(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/UIPaymentTerminatedResultStatusEnum;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.UIPaymentTerminatedResultStatusEnum>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Freed in finally, so the temporary string does not leak when valueOf throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Returns a new managed array holding each constant in the order Java's values() lists
		/// them.
		/// </summary>
		[Register ("values", "()[Lsibs/hcesdk/implementlib/services/model/UIPaymentTerminatedResultStatusEnum;", "")]
		public static unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.UIPaymentTerminatedResultStatusEnum[] Values ()
		{
			const string __id = "values.()[Lsibs/hcesdk/implementlib/services/model/UIPaymentTerminatedResultStatusEnum;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Converts the Java array into a managed array of peers and releases its local
				// reference.
				return (global::Lorderio.Hcesdk.Implementlib.Services.Model.UIPaymentTerminatedResultStatusEnum[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Lorderio.Hcesdk.Implementlib.Services.Model.UIPaymentTerminatedResultStatusEnum));
			} finally {
			}
		}
	}
}
