/*
 * Managed view of a Java enum of result statuses, with only the OK constant bound as a property.
 * Ok reads the Java static field, FromValue and ValueOf map a string to a constant through Java
 * static methods, Value maps a constant back to its string, and Values returns every constant.
 * Each string argument becomes a temporary Java string that is freed in a finally block, and each
 * returned reference is wrapped as a managed peer. Being sealed with only an internal constructor,
 * the class gets its instances only from these calls.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Hcesdk.Implementlib.Services.Model {
	[Register ("lorderio/hcesdk/implementlib/services/model/UserAuthenticatedResultStatusEnum", DoNotGenerateAcw=true)]
	public sealed partial class UserAuthenticatedResultStatusEnum : global::Java.Lang.Enum {

		/// <summary>
		/// Per-class table for the Java class name, managed type and static member keys.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/UserAuthenticatedResultStatusEnum", typeof (UserAuthenticatedResultStatusEnum));

		/// <summary>
		/// Reads the OK static field on every access. No managed copy is kept here.
		/// </summary>
		[Register ("OK")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.UserAuthenticatedResultStatusEnum? Ok {
			get {
				const string __id = "OK.Lsibs/hcesdk/implementlib/services/model/UserAuthenticatedResultStatusEnum;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				// The field's local reference is released once the peer is obtained.
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.UserAuthenticatedResultStatusEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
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
		/// The only constructor. It wraps enum constants that come back from Java.
		/// </summary>
		internal UserAuthenticatedResultStatusEnum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Maps a string to a constant through Java's static fromValue. Handling of unmatched
		/// strings is decided by the Java code.
		/// </summary>
		[Register ("fromValue", "(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/UserAuthenticatedResultStatusEnum;", "")]
		public static unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.UserAuthenticatedResultStatusEnum? FromValue (string? p0)
		{
			// Temporary Java copy of p0. A null p0 gives a zero handle.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				const string __id = "fromValue.(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/UserAuthenticatedResultStatusEnum;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.UserAuthenticatedResultStatusEnum>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Freed even when the Java call throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Returns the string Java's value() gives for this constant.
		/// </summary>
		[Register ("value", "()Ljava/lang/String;", "")]
		public unsafe string? Value ()
		{
			const string __id = "value.()Ljava/lang/String;";
			try {
				// A non-virtual call on this class's own value() method.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Converts the Java string and releases its local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Java's built-in lookup by constant name. An unknown name throws IllegalArgumentException
		/// and null throws NullPointerException, and both surface as managed exceptions.
		/// </summary>
		[Register ("valueOf", "(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/UserAuthenticatedResultStatusEnum;", "")]
		public static unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.UserAuthenticatedResultStatusEnum? ValueOf (string? p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				const string __id = "valueOf.(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/UserAuthenticatedResultStatusEnum;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.UserAuthenticatedResultStatusEnum>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The finally block frees the temporary string on both success and failure.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Returns a new managed array of all constants, in Java's values() order.
		/// </summary>
		[Register ("values", "()[Lsibs/hcesdk/implementlib/services/model/UserAuthenticatedResultStatusEnum;", "")]
		public static unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.UserAuthenticatedResultStatusEnum[] Values ()
		{
			const string __id = "values.()[Lsibs/hcesdk/implementlib/services/model/UserAuthenticatedResultStatusEnum;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Builds the managed array of peers from the Java array and releases its
				// reference.
				return (global::Lorderio.Hcesdk.Implementlib.Services.Model.UserAuthenticatedResultStatusEnum[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Lorderio.Hcesdk.Implementlib.Services.Model.UserAuthenticatedResultStatusEnum));
			} finally {
			}
		}
	}
}
