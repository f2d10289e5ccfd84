/*
 * Binds a Java enum of card-synchronization result states to a sealed managed class. Each constant
 * property reads the matching Java static field on every access and wraps the object it returns.
 * FromValue, ValueOf and Values call the Java class's static methods, converting strings and
 * arrays across JNI, and Value reads a string back from one constant. The internal constructor
 * means only code inside this assembly, such as the runtime's wrapping of Java objects, creates
 * instances.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Hcesdk.Implementlib.Services.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardSynchResultStatusEnum']"
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/services/model/CardSynchResultStatusEnum", DoNotGenerateAcw=true)]
	public sealed class CardSynchResultStatusEnum : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardSynchResultStatusEnum']/field[@name='CARD_PROVISION_INCOMPLETE']"
		[Register ("CARD_PROVISION_INCOMPLETE")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchResultStatusEnum CardProvisionIncomplete {
			// Reads the CARD_PROVISION_INCOMPLETE static field on each access rather than caching
			// it; GetObject takes ownership of the local reference from the field read.
			get {
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchResultStatusEnum> (_members.StaticFields.GetObjectValue ("CARD_PROVISION_INCOMPLETE.Lsibs/hcesdk/implementlib/services/model/CardSynchResultStatusEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardSynchResultStatusEnum']/field[@name='OK']"
		[Register ("OK")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchResultStatusEnum Ok {
			// Same field read for OK, repeated on every access.
			get {
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchResultStatusEnum> (_members.StaticFields.GetObjectValue ("OK.Lsibs/hcesdk/implementlib/services/model/CardSynchResultStatusEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardSynchResultStatusEnum']/field[@name='WRONG_STATE']"
		[Register ("WRONG_STATE")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchResultStatusEnum WrongState {
			// Same field read for WRONG_STATE; nothing is cached on the managed side.
			get {
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchResultStatusEnum> (_members.StaticFields.GetObjectValue ("WRONG_STATE.Lsibs/hcesdk/implementlib/services/model/CardSynchResultStatusEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Member table used both for the static field reads above and for the static and instance
		/// method calls below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/CardSynchResultStatusEnum", typeof (CardSynchResultStatusEnum));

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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, so managed callers cannot make new constants and only wrap ones that Java
		/// hands out.
		/// </summary>
		internal CardSynchResultStatusEnum (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardSynchResultStatusEnum']/method[@name='fromValue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("fromValue", "(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/CardSynchResultStatusEnum;", "")]
		public static unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchResultStatusEnum FromValue (string p0)
		{
			// Creates a local Java string for the argument and deletes it in finally, whether or
			// not fromValue throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Static call on the Java class; the result is wrapped as a managed constant, and
				// a Java null comes back as null.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromValue.(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/CardSynchResultStatusEnum;", __args);
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchResultStatusEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardSynchResultStatusEnum']/method[@name='value' and count(parameter)=0]"
		[Register ("value", "()Ljava/lang/String;", "")]
		public unsafe string Value ()
		{
			try {
				// A non-virtual call is enough because the class is sealed, so no managed override
				// can exist; the returned local string is freed after it is converted.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("value.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardSynchResultStatusEnum']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/CardSynchResultStatusEnum;", "")]
		public static unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchResultStatusEnum ValueOf (string p0)
		{
			// Java's enum valueOf matches the declared constant name exactly, so "OK" returns Ok;
			// an unmatched name makes Java throw IllegalArgumentException, which surfaces in
			// managed code as an exception.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/CardSynchResultStatusEnum;", __args);
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchResultStatusEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardSynchResultStatusEnum']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lsibs/hcesdk/implementlib/services/model/CardSynchResultStatusEnum;", "")]
		public static unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchResultStatusEnum[] Values ()
		{
			try {
				// Java's values() returns a new array with every constant in declaration order;
				// GetArray copies it into a managed array of wrappers and frees the local array
				// reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lsibs/hcesdk/implementlib/services/model/CardSynchResultStatusEnum;", null);
				return (global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchResultStatusEnum[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchResultStatusEnum));
			} finally {
			}
		}

	}
}
