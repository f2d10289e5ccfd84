/*
 * Exposes a Java enum class to managed code over JNI, and every member resolves its Java field or
 * method through the one static _members table using name-plus-signature strings. The two constant
 * properties read Java static fields. FromValue, ValueOf and Values call static Java methods,
 * while Value calls an instance method on a constant already obtained. Each returned JNI local
 * reference is handed to GetObject, GetString or GetArray with TransferLocalRef, so the caller
 * never frees it. Instances are only built by wrapping an existing Java reference through the
 * internal constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model;

/// <summary>
/// DoNotGenerateAcw marks this type as a binding to an existing Java class, so no Java-side wrapper
/// class is produced for it, and the registered name is the class that _members looks up.
/// </summary>
[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/implementation/services/model/AliasTypeEnum", DoNotGenerateAcw=true)]
public sealed class AliasTypeEnum : global::Java.Lang.Enum {
	
	
	/// <summary>
	/// Nothing is cached, so each read crosses JNI and fetches the static field again before
	/// wrapping the returned local reference.
	/// </summary>
	[global::Android.Runtime.Register ("EMAIL")]
	public static global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.AliasTypeEnum Email {
		get {
			return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.AliasTypeEnum>(_members.StaticFields.GetObjectValue ("EMAIL.Lsibs/elvetix/sw/belrator/implementation/services/model/AliasTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
	
	
	[global::Android.Runtime.Register ("PHONE")]
	public static global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.AliasTypeEnum Phone {
		get {
			return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.AliasTypeEnum>(_members.StaticFields.GetObjectValue ("PHONE.Lsibs/elvetix/sw/belrator/implementation/services/model/AliasTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
	/// <summary>
	/// This is the raw JNI class handle taken from _members, and `new` hides the inherited member
	/// of the same name so code in this assembly gets this enum's class.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Returning this type's table makes base-class helpers resolve names against this Java class
	/// rather than against java.lang.Enum.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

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
	/// This constructor only wraps an existing Java reference, and transfer decides whether the
	/// wrapper takes over that reference or leaves it with the caller.
	/// </summary>
	internal AliasTypeEnum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	/// <summary>
	/// This table is shared by every member above and built once per type, and it caches each JNI
	/// field or method ID the first time its key string is used.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/implementation/services/model/AliasTypeEnum", typeof (AliasTypeEnum));

	
	// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='AliasTypeEnum']/method[@name='fromValue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("fromValue", "(Ljava/lang/String;)Lsibs/elvetix/sw/belrator/implementation/services/model/AliasTypeEnum;", "")]
	public static unsafe global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.AliasTypeEnum FromValue (string? p0)
	{
		// The managed string becomes a Java local reference before the call, and a null p0 gives a
		// null handle, so the Java method receives null.
		IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			// What fromValue returns or throws for a string it does not recognise is decided in
			// Java, and a thrown Java exception reaches the caller as a managed exception after
			// the finally block has run.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("fromValue.(Ljava/lang/String;)Lsibs/elvetix/sw/belrator/implementation/services/model/AliasTypeEnum;", __args);
			return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.AliasTypeEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			// The reference is deleted in finally so it is released even when the call throws,
			// because local references pile up in the current JNI frame until they are freed.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='AliasTypeEnum']/method[@name='value' and count(parameter)=0]"
	[Register ("value", "()Ljava/lang/String;", "")]
	public unsafe string? Value ()
	{
		try {
			// A nonvirtual call runs the method exactly as this class declares it, and the
			// argument list is null because the method takes no parameters.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("value.()Ljava/lang/String;", this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='AliasTypeEnum']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("valueOf", "(Ljava/lang/String;)Lsibs/elvetix/sw/belrator/implementation/services/model/AliasTypeEnum;", "")]
	public static unsafe global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.AliasTypeEnum ValueOf (string? p0)
	{
		IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			// Java's built-in enum valueOf matches the constant name exactly, so "EMAIL" succeeds,
			// and it throws IllegalArgumentException for any other string, which surfaces here as
			// a managed exception.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lsibs/elvetix/sw/belrator/implementation/services/model/AliasTypeEnum;", __args);
			return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.AliasTypeEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='AliasTypeEnum']/method[@name='values' and count(parameter)=0]"
	[Register ("values", "()[Lsibs/elvetix/sw/belrator/implementation/services/model/AliasTypeEnum;", "")]
	public static unsafe global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.AliasTypeEnum[] Values ()
	{
		try {
			var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lsibs/elvetix/sw/belrator/implementation/services/model/AliasTypeEnum;", null);
			// GetArray copies the Java array into a new managed array with one wrapper per
			// constant, in Java declaration order, and then frees the local array reference.
			return (global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.AliasTypeEnum[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.AliasTypeEnum));
		} finally {
		}
	}

}
