/*
 * Exposes a Java enum with three constants describing how a payment transaction ended, and lets
 * managed code look up and read them. FromValue and ValueOf take a managed string, copy it into a
 * temporary Java string, call the static Java method, and wrap the constant it returns. Values
 * copies the whole constant array, and Value reads a constant's string form. Each static property
 * reads its Java static field on every access, through the shared _members table.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;


namespace Lorderio.Hcesdk.Implementlib.Services.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='TransactionConclusionEnum']"
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/services/model/TransactionConclusionEnum", DoNotGenerateAcw=true)]
	public sealed class TransactionConclusionEnum : global::Java.Lang.Enum {


		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='TransactionConclusionEnum']/method[@name='fromValue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("fromValue", "(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/TransactionConclusionEnum;", "")]
		public static unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.TransactionConclusionEnum FromValue (string p0)
		{
			// Creates a Java string local reference from p0. A null p0 becomes a null reference.
			var native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Calls the static Java fromValue method. The result is a local reference to the
				// matching constant.
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod ("fromValue.(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/TransactionConclusionEnum;", __args);
				// The wrapper takes the returned local reference. A null result is returned as
				// null.
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.TransactionConclusionEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the temporary Java string whether or not the call succeeds.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='TransactionConclusionEnum']/method[@name='value' and count(parameter)=0]"
		[Register ("value", "()Ljava/lang/String;", "")]
		public unsafe string Value ()
		{
			try {
				// A nonvirtual call, so the Java method declared on this class always runs. The
				// result is a Java string local reference.
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("value.()Ljava/lang/String;", this, null);
				// Copies the Java string into a managed string and frees the local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='TransactionConclusionEnum']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/TransactionConclusionEnum;", "")]
		public static unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.TransactionConclusionEnum ValueOf (string p0)
		{
			var native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Calls the static Java valueOf with the temporary string; the string is freed in
				// finally.
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/TransactionConclusionEnum;", __args);
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.TransactionConclusionEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='TransactionConclusionEnum']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lsibs/hcesdk/implementlib/services/model/TransactionConclusionEnum;", "")]
		public static unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.TransactionConclusionEnum[] Values ()
		{
			try {
				// Gets a local reference to a new Java array holding every constant.
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lsibs/hcesdk/implementlib/services/model/TransactionConclusionEnum;", null);
				// Copies each element into a managed TransactionConclusionEnum array and frees the
				// Java array reference. Changing the returned array has no effect on the Java
				// enum.
				return (global::Lorderio.Hcesdk.Implementlib.Services.Model.TransactionConclusionEnum[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Lorderio.Hcesdk.Implementlib.Services.Model.TransactionConclusionEnum));
			} finally {
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='TransactionConclusionEnum']/field[@name='PAYMENT_2ND_TAP']"
		[Register ("PAYMENT_2ND_TAP")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.TransactionConclusionEnum Payment2ndTap {
			get {
				// Reads the Java static field on every access and wraps the local reference it
				// returns.
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.TransactionConclusionEnum> (_members.StaticFields.GetObjectValue ("PAYMENT_2ND_TAP.Lsibs/hcesdk/implementlib/services/model/TransactionConclusionEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='TransactionConclusionEnum']/field[@name='PAYMENT_SUCCESSFUL_ON_SDK']"
		[Register ("PAYMENT_SUCCESSFUL_ON_SDK")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.TransactionConclusionEnum PaymentSuccessfulOnSdk {
			get {
				// Reads this constant from its Java static field each time the property is
				// accessed.
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.TransactionConclusionEnum> (_members.StaticFields.GetObjectValue ("PAYMENT_SUCCESSFUL_ON_SDK.Lsibs/hcesdk/implementlib/services/model/TransactionConclusionEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='TransactionConclusionEnum']/field[@name='PAYMENT_UNSUCCESSFUL']"
		[Register ("PAYMENT_UNSUCCESSFUL")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.TransactionConclusionEnum PaymentUnsuccessful {
			get {
				// Reads this constant from its Java static field each time the property is
				// accessed.
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.TransactionConclusionEnum> (_members.StaticFields.GetObjectValue ("PAYMENT_UNSUCCESSFUL.Lsibs/hcesdk/implementlib/services/model/TransactionConclusionEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The raw JNI class handle of the Java enum type, taken from _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Stores the Java enum class and its static method and field IDs, keyed by the
		/// name-and-signature strings used above.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/TransactionConclusionEnum", typeof (TransactionConclusionEnum));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, tells the base class which Java class and managed type
			// this wrapper represents.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor is internal and wraps an existing Java reference. Managed code gets
		/// instances through the static properties, FromValue, ValueOf or Values, never by creating
		/// a new Java object.
		/// </summary>
		internal TransactionConclusionEnum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
