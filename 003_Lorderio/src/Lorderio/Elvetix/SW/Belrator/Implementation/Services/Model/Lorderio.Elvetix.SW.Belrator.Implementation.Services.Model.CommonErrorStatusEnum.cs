/*
 * Gives managed code the six constants of a Java status enum and that enum's lookup methods, all
 * reached through the static _members table by name-plus-signature strings. Each constant property
 * fetches its Java static field on every access and wraps the local reference it gets back.
 * FromValue and ValueOf convert a managed string to a Java string, call a static Java method and
 * release the argument in finally. Values copies the whole constant array, and Value returns the
 * string that Java's value() gives for one constant. The internal constructor only wraps existing
 * Java references.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model;

[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum", DoNotGenerateAcw=true)]
public sealed class CommonErrorStatusEnum : global::Java.Lang.Enum {
	
	
	/// <summary>
	/// Each access fetches the static field through JNI again, so a caller that tests many statuses
	/// can read the constant once and reuse it.
	/// </summary>
	[global::Android.Runtime.Register ("CODACT_EMPTY")]
	public static global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum CodactEmpty {
		get {
			return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum>(_members.StaticFields.GetObjectValue ("CODACT_EMPTY.Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
	
	
	[global::Android.Runtime.Register ("COMM_ERROR")]
	public static global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum CommError {
		get {
			return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum>(_members.StaticFields.GetObjectValue ("COMM_ERROR.Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
	
	
	[global::Android.Runtime.Register ("ERROR")]
	public static global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum Error {
		get {
			return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum>(_members.StaticFields.GetObjectValue ("ERROR.Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
	
	
	[global::Android.Runtime.Register ("OK")]
	public static global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum Ok {
		get {
			return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum>(_members.StaticFields.GetObjectValue ("OK.Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
	
	
	[global::Android.Runtime.Register ("SEC_ERROR")]
	public static global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum SecError {
		get {
			return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum>(_members.StaticFields.GetObjectValue ("SEC_ERROR.Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
	
	
	[global::Android.Runtime.Register ("WRONG_STATE")]
	public static global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum WrongState {
		get {
			return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum>(_members.StaticFields.GetObjectValue ("WRONG_STATE.Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
	/// <summary>
	/// This is the JNI class handle for this enum, and `new` hides the java.lang.Enum member of the
	/// same name.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// This override points base-class helpers at this class's table, so inherited calls resolve
	/// against CommonErrorStatusEnum rather than java.lang.Enum.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// Both threshold members come from _members, so they stay consistent with the class used by
	/// every lookup above.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// The wrapper either takes over the reference or borrows it, depending on transfer, and there
	/// is no public way to create a new constant.
	/// </summary>
	internal CommonErrorStatusEnum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	/// <summary>
	/// This table is built once for the type, and it caches the field and method IDs resolved from
	/// the key strings used in this class.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum", typeof (CommonErrorStatusEnum));

	
	// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='CommonErrorStatusEnum']/method[@name='fromValue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("fromValue", "(Ljava/lang/String;)Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;", "")]
	public static unsafe global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum FromValue (string? p0)
	{
		// A null p0 becomes a null Java string handle, so fromValue receives null, and how it
		// treats null is decided in Java.
		IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			// The static call returns a local reference that GetObject wraps and takes over, and a
			// Java exception propagates only after the finally block has freed the argument.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("fromValue.(Ljava/lang/String;)Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;", __args);
			return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			// The argument reference is freed even when fromValue throws, which keeps local
			// references from building up in the JNI frame when lookups run in a loop.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='CommonErrorStatusEnum']/method[@name='value' and count(parameter)=0]"
	[Register ("value", "()Ljava/lang/String;", "")]
	public unsafe string? Value ()
	{
		try {
			// The nonvirtual call invokes value() as this class declares it on the Java constant
			// this wrapper holds.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("value.()Ljava/lang/String;", this, null);
			// GetString copies the Java result into a managed string and frees the local
			// reference, and a null Java result gives null.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='CommonErrorStatusEnum']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("valueOf", "(Ljava/lang/String;)Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;", "")]
	public static unsafe global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum ValueOf (string? p0)
	{
		IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			// Java's built-in enum valueOf matches constant names, so "WRONG_STATE" finds a
			// constant, while a string it does not recognise throws IllegalArgumentException that
			// reaches the caller as a managed exception.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;", __args);
			return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='CommonErrorStatusEnum']/method[@name='values' and count(parameter)=0]"
	[Register ("values", "()[Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;", "")]
	public static unsafe global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum[] Values ()
	{
		try {
			var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;", null);
			// Every constant of the Java enum is copied into a new managed array in Java
			// declaration order, so each call builds a fresh array.
			return (global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum));
		} finally {
		}
	}

}
