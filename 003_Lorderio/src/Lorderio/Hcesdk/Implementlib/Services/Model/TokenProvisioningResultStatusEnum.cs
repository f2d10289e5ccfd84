/*
 * Mirrors a Java enum of token provisioning result statuses in managed code. Eleven static
 * properties each read one Java constant field on every access and wrap it as a managed instance.
 * FromValue, Value, ValueOf and Values call the matching Java methods through the static _members
 * table. Instances only come from Java, since the class is sealed and its constructor is internal.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Hcesdk.Implementlib.Services.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='TokenProvisioningResultStatusEnum']"
	[Register ("lorderio/hcesdk/implementlib/services/model/TokenProvisioningResultStatusEnum", DoNotGenerateAcw=true)]
	public sealed class TokenProvisioningResultStatusEnum : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='TokenProvisioningResultStatusEnum']/field[@name='CONFIG_CTS_FAILED']"
		[Register ("CONFIG_CTS_FAILED")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenProvisioningResultStatusEnum ConfigCtsFailed {
			// Reads the Java static field CONFIG_CTS_FAILED anew on each access and wraps it,
			// taking over the local reference the field read returns; the ! asserts a non-null
			// result, which a Java enum constant field provides.
			get {
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenProvisioningResultStatusEnum> (_members.StaticFields.GetObjectValue ("CONFIG_CTS_FAILED.Lsibs/hcesdk/implementlib/services/model/TokenProvisioningResultStatusEnum;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='TokenProvisioningResultStatusEnum']/field[@name='CONFIG_ERROR']"
		[Register ("CONFIG_ERROR")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenProvisioningResultStatusEnum ConfigError {
			// Example: ValueOf("CONFIG_ERROR") looks up this same Java constant by its declared
			// name.
			get {
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenProvisioningResultStatusEnum> (_members.StaticFields.GetObjectValue ("CONFIG_ERROR.Lsibs/hcesdk/implementlib/services/model/TokenProvisioningResultStatusEnum;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='TokenProvisioningResultStatusEnum']/field[@name='CONFIG_KEKKCV_FAILED']"
		[Register ("CONFIG_KEKKCV_FAILED")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenProvisioningResultStatusEnum ConfigKekkcvFailed {
			// Like every constant property here, this makes a JNI field read per access; a caller
			// that tests it repeatedly can keep the result in a local.
			get {
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenProvisioningResultStatusEnum> (_members.StaticFields.GetObjectValue ("CONFIG_KEKKCV_FAILED.Lsibs/hcesdk/implementlib/services/model/TokenProvisioningResultStatusEnum;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='TokenProvisioningResultStatusEnum']/field[@name='CONFIG_KEKSIGN_FAILED']"
		[Register ("CONFIG_KEKSIGN_FAILED")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenProvisioningResultStatusEnum ConfigKeksignFailed {
			// Name() inherited from Java.Lang.Enum gives "CONFIG_KEKSIGN_FAILED" for this
			// constant.
			get {
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenProvisioningResultStatusEnum> (_members.StaticFields.GetObjectValue ("CONFIG_KEKSIGN_FAILED.Lsibs/hcesdk/implementlib/services/model/TokenProvisioningResultStatusEnum;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='TokenProvisioningResultStatusEnum']/field[@name='CONFIG_WRONG_REQID']"
		[Register ("CONFIG_WRONG_REQID")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenProvisioningResultStatusEnum ConfigWrongReqid {
			get {
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenProvisioningResultStatusEnum> (_members.StaticFields.GetObjectValue ("CONFIG_WRONG_REQID.Lsibs/hcesdk/implementlib/services/model/TokenProvisioningResultStatusEnum;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='TokenProvisioningResultStatusEnum']/field[@name='OK']"
		[Register ("OK")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenProvisioningResultStatusEnum Ok {
			// ValueOf("OK") resolves to this constant; ValueOf("Ok") does not, because the Java
			// lookup compares names exactly.
			get {
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenProvisioningResultStatusEnum> (_members.StaticFields.GetObjectValue ("OK.Lsibs/hcesdk/implementlib/services/model/TokenProvisioningResultStatusEnum;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='TokenProvisioningResultStatusEnum']/field[@name='STARTACT_CFAILED']"
		[Register ("STARTACT_CFAILED")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenProvisioningResultStatusEnum StartactCfailed {
			// Reads the Java field STARTACT_CFAILED; its enum name differs from
			// STARTACT_CICA_FAILED below, so the two are separate constants.
			get {
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenProvisioningResultStatusEnum> (_members.StaticFields.GetObjectValue ("STARTACT_CFAILED.Lsibs/hcesdk/implementlib/services/model/TokenProvisioningResultStatusEnum;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='TokenProvisioningResultStatusEnum']/field[@name='STARTACT_CICA_FAILED']"
		[Register ("STARTACT_CICA_FAILED")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenProvisioningResultStatusEnum StartactCicaFailed {
			get {
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenProvisioningResultStatusEnum> (_members.StaticFields.GetObjectValue ("STARTACT_CICA_FAILED.Lsibs/hcesdk/implementlib/services/model/TokenProvisioningResultStatusEnum;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='TokenProvisioningResultStatusEnum']/field[@name='STARTACT_ERROR']"
		[Register ("STARTACT_ERROR")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenProvisioningResultStatusEnum StartactError {
			// Ordinal() inherited from Java.Lang.Enum gives this constant's position in the Java
			// declaration order, which Values() also follows.
			get {
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenProvisioningResultStatusEnum> (_members.StaticFields.GetObjectValue ("STARTACT_ERROR.Lsibs/hcesdk/implementlib/services/model/TokenProvisioningResultStatusEnum;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='TokenProvisioningResultStatusEnum']/field[@name='STARTACT_WRONG_REQID']"
		[Register ("STARTACT_WRONG_REQID")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenProvisioningResultStatusEnum StartactWrongReqid {
			get {
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenProvisioningResultStatusEnum> (_members.StaticFields.GetObjectValue ("STARTACT_WRONG_REQID.Lsibs/hcesdk/implementlib/services/model/TokenProvisioningResultStatusEnum;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='TokenProvisioningResultStatusEnum']/field[@name='WRONG_STATE']"
		[Register ("WRONG_STATE")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenProvisioningResultStatusEnum WrongState {
			// Reads the Java field WRONG_STATE, the last of the eleven constants wrapped here.
			get {
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenProvisioningResultStatusEnum> (_members.StaticFields.GetObjectValue ("WRONG_STATE.Lsibs/hcesdk/implementlib/services/model/TokenProvisioningResultStatusEnum;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Handle of the Java enum class recorded in _members; ThresholdClass returns the same
		/// handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base class's member lookups at this enum's own table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type recorded in _members, paired with the handle from ThresholdClass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only wraps an existing Java enum constant; transfer tells whether the reference is taken
		/// over.
		/// </summary>
		internal TokenProvisioningResultStatusEnum (IntPtr javaReference, JniHandleOwnership transfer) :
			base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='TokenProvisioningResultStatusEnum']/method[@name='fromValue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("fromValue", "(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/TokenProvisioningResultStatusEnum;", "")]
		public static unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenProvisioningResultStatusEnum? FromValue (string? p0)
		{
			// Local Java string for the argument; p0 may be null per its type, and the finally
			// block deletes the local reference even if the call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Calls the Java static fromValue with the converted string; how it maps strings
				// to constants is decided on the Java side.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromValue.(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/TokenProvisioningResultStatusEnum;", __args);
				// The return type allows null; the returned local reference is taken over by the
				// wrapper lookup.
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenProvisioningResultStatusEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='TokenProvisioningResultStatusEnum']/method[@name='value' and count(parameter)=0]"
		[Register ("value", "()Ljava/lang/String;", "")]
		public unsafe string? Value ()
		{
			// Returns the string the Java value method reports for this constant.
			const string __id = "value.()Ljava/lang/String;";
			try {
				// A nonvirtual call is enough because the class is sealed, so no managed override
				// can exist.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='TokenProvisioningResultStatusEnum']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/TokenProvisioningResultStatusEnum;", "")]
		public static unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenProvisioningResultStatusEnum? ValueOf (string? p0)
		{
			// Same argument handling as FromValue: a local Java string that the finally block
			// deletes.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The Java valueOf of an enum matches the declared constant name exactly, e.g.
				// "WRONG_STATE", and rejects any other name with an exception that reaches the
				// managed caller.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/TokenProvisioningResultStatusEnum;", __args);
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenProvisioningResultStatusEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='TokenProvisioningResultStatusEnum']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lsibs/hcesdk/implementlib/services/model/TokenProvisioningResultStatusEnum;", "")]
		public static unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenProvisioningResultStatusEnum?[]? Values ()
		{
			try {
				// Java's values() returns a fresh array of all constants in declaration order on
				// each call.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lsibs/hcesdk/implementlib/services/model/TokenProvisioningResultStatusEnum;", null);
				// GetArray builds a managed array of wrappers from the Java array and takes over
				// its local reference; the cast matches the element type passed in.
				return (global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenProvisioningResultStatusEnum?[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenProvisioningResultStatusEnum));
			} finally {
			}
		}

		/// <summary>
		/// Shared member table for the Java enum class; the constant fields and the static and
		/// instance methods are all looked up through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/TokenProvisioningResultStatusEnum", typeof (TokenProvisioningResultStatusEnum));
	}
}
