/*
 * Wraps a Java enum class so managed code can read its four constants, turn a string into a
 * constant and list every constant. Each member resolves a Java static field or method through the
 * shared `_members` table by a name-plus-JNI-signature string, then wraps the returned Java
 * reference in a managed `StateEnum`. The returned references are local references that
 * `GetObject`, `GetString` or `GetArray` takes over. The class is sealed and its only constructor
 * is internal and takes an existing Java handle, so C# code never creates new constants.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Hcesdk.Implementlib.Services.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='StateEnum']"
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/services/model/StateEnum", DoNotGenerateAcw=true)]
	public sealed class StateEnum : global::Java.Lang.Enum {
		/// <summary>
		/// Returns the JNI class handle held by `_members`, hiding the inherited `class_ref` with
		/// this enum's own class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base `Java.Lang.Object` machinery this type's member table, so field and
		/// method lookups search this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// `ThresholdClass` and `ThresholdType` both come from `_members`: this binding's own Java
		/// class handle and its managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists; `transfer` says whether this peer takes over
		/// that reference or leaves it with the caller.
		/// </summary>
		internal StateEnum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once per type by the static initializer, before any static member below reads it;
		/// every field read and method call in the class goes through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/StateEnum", typeof (StateEnum));

		[global::Android.Runtime.Register ("ACTIVATED")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.StateEnum Activated {
			get {
				// The id is the field name and its JNI type, joined by a dot; the Java class must
				// have a static field matching both parts for the read to succeed.
				const string __id = "ACTIVATED.Lsibs/hcesdk/implementlib/services/model/StateEnum;";
				// Every access does a fresh JNI read; nothing is cached in this class, so each
				// call costs one field lookup.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// `TransferLocalRef` gives the local reference from the field read to the wrapper,
				// so nothing here has to delete it.
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.StateEnum> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("INSTALLED")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.StateEnum Installed {
			get {
				const string __id = "INSTALLED.Lsibs/hcesdk/implementlib/services/model/StateEnum;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.StateEnum> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("NFC_DISABLED")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.StateEnum NfcDisabled {
			get {
				const string __id = "NFC_DISABLED.Lsibs/hcesdk/implementlib/services/model/StateEnum;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.StateEnum> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PROVISIONED")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.StateEnum Provisioned {
			get {
				const string __id = "PROVISIONED.Lsibs/hcesdk/implementlib/services/model/StateEnum;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.StateEnum> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='StateEnum']/method[@name='fromValue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("fromValue", "(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/StateEnum;", "")]
		public static unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.StateEnum FromValue (string p0)
		{
			// Copies `p0` into a new Java string local reference; the `finally` block deletes it
			// even when the Java call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// A one-slot argument array on the stack, valid only for the duration of this
				// call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Calls the static Java `fromValue(String)` and takes its result as a local
				// reference, which `GetObject` then owns.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromValue.(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/StateEnum;", __args);
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.StateEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='StateEnum']/method[@name='value' and count(parameter)=0]"
		[Register ("value", "()Ljava/lang/String;", "")]
		public unsafe string Value ()
		{
			try {
				// Invokes this class's own Java `value()` without virtual dispatch and passes
				// `null` because the method takes no arguments.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("value.()Ljava/lang/String;", this, null);
				// Turns the returned Java string into a managed string and releases the local
				// reference in the same step.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='StateEnum']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/StateEnum;", "")]
		public static unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.StateEnum ValueOf (string p0)
		{
			// Same steps as `FromValue`, but calling the static Java `valueOf(String)`.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/StateEnum;", __args);
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.StateEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='StateEnum']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lsibs/hcesdk/implementlib/services/model/StateEnum;", "")]
		public static unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.StateEnum[] Values ()
		{
			try {
				// Calls the static `values()`, which takes no arguments, hence the `null` argument
				// pointer.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lsibs/hcesdk/implementlib/services/model/StateEnum;", null);
				// `GetArray` copies the Java array into a managed array of `StateEnum` peers and
				// owns the array reference; the cast is needed because it returns an untyped
				// `Array`.
				return (global::Lorderio.Hcesdk.Implementlib.Services.Model.StateEnum[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Lorderio.Hcesdk.Implementlib.Services.Model.StateEnum));
			} finally {
			}
		}
	}
}
