/*
 * Gives managed code a view of a Java enum with four constants: Installed, Registered,
 * RegisteredWithoutCards and RegisteredWithCards. Each constant property reads its static field
 * from Java on every access and wraps the reference it gets. Conversions between constants and
 * strings are done by the Java methods: FromValue and ValueOf take a string, Value returns one,
 * and Values returns every constant. The class is sealed and its constructor internal, so managed
 * code can only wrap constants that Java already holds, never make new ones.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='StateValmeLixEnum']"
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/implementation/services/model/StateValmeLixEnum", DoNotGenerateAcw=true)]
	public sealed class StateValmeLixEnum : global::Java.Lang.Enum {
		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='StateValmeLixEnum']/field[@name='INSTALLED']"
		[Register ("INSTALLED")]
		public static global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.StateValmeLixEnum Installed {
			// Every access reads the static field through JNI and wraps the result, adopting the
			// local reference; store the value in a local when it is needed repeatedly in a loop.
			get {
				return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.StateValmeLixEnum> (_members.StaticFields.GetObjectValue ("INSTALLED.Lsibs/elvetix/sw/belrator/implementation/services/model/StateValmeLixEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='StateValmeLixEnum']/field[@name='REGISTERED']"
		[Register ("REGISTERED")]
		public static global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.StateValmeLixEnum Registered {
			get {
				return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.StateValmeLixEnum> (_members.StaticFields.GetObjectValue ("REGISTERED.Lsibs/elvetix/sw/belrator/implementation/services/model/StateValmeLixEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='StateValmeLixEnum']/field[@name='REGISTERED_WITHOUT_CARDS']"
		[Register ("REGISTERED_WITHOUT_CARDS")]
		public static global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.StateValmeLixEnum RegisteredWithoutCards {
			get {
				return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.StateValmeLixEnum> (_members.StaticFields.GetObjectValue ("REGISTERED_WITHOUT_CARDS.Lsibs/elvetix/sw/belrator/implementation/services/model/StateValmeLixEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='StateValmeLixEnum']/field[@name='REGISTERED_WITH_CARDS']"
		[Register ("REGISTERED_WITH_CARDS")]
		public static global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.StateValmeLixEnum RegisteredWithCards {
			get {
				return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.StateValmeLixEnum> (_members.StaticFields.GetObjectValue ("REGISTERED_WITH_CARDS.Lsibs/elvetix/sw/belrator/implementation/services/model/StateValmeLixEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Handle of the bound Java enum class, from _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The base class uses these to tell this Java class and managed type apart from
		/// subclasses; being sealed, this class has none in managed code.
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
		/// Internal, so only the runtime and this assembly wrap Java constants; no public
		/// constructor exists.
		/// </summary>
		internal StateValmeLixEnum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='StateValmeLixEnum']/method[@name='fromValue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("fromValue", "(Ljava/lang/String;)Lsibs/elvetix/sw/belrator/implementation/services/model/StateValmeLixEnum;", "")]
		public static unsafe global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.StateValmeLixEnum FromValue (string p0)
		{
			// p0 becomes a temporary Java string whose local reference is deleted in the finally;
			// the Java fromValue decides which constant matches, and a null result comes back as
			// null.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("fromValue.(Ljava/lang/String;)Lsibs/elvetix/sw/belrator/implementation/services/model/StateValmeLixEnum;", __args);
				return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.StateValmeLixEnum> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='StateValmeLixEnum']/method[@name='value' and count(parameter)=0]"
		[Register ("value", "()Ljava/lang/String;", "")]
		public unsafe string Value ()
		{
			try {
				// Invoked non-virtually, which fits the sealed class: there is no override to
				// dispatch to. The returned Java string is converted and its local reference
				// released.
				JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("value.()Ljava/lang/String;", this, null);
				return global::Android.Runtime.JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='StateValmeLixEnum']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lsibs/elvetix/sw/belrator/implementation/services/model/StateValmeLixEnum;", "")]
		public static unsafe global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.StateValmeLixEnum ValueOf (string p0)
		{
			// The standard Java valueOf looks up a constant by its declared name rather than by
			// Value(); an unknown name makes Java throw IllegalArgumentException, which surfaces
			// here as a Java exception.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lsibs/elvetix/sw/belrator/implementation/services/model/StateValmeLixEnum;", __args);
				return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.StateValmeLixEnum> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='StateValmeLixEnum']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lsibs/elvetix/sw/belrator/implementation/services/model/StateValmeLixEnum;", "")]
		public static unsafe global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.StateValmeLixEnum[] Values ()
		{
			try {
				// The Java call returns a new array, and GetArray copies it into a managed array
				// of peers, so editing that array does not change the enum.
				JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("values.()[Lsibs/elvetix/sw/belrator/implementation/services/model/StateValmeLixEnum;", null);
				return (global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.StateValmeLixEnum[]) global::Android.Runtime.JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.StateValmeLixEnum));
			} finally {
			}
		}

		/// <summary>
		/// Member table for the enum class, shared by the static field reads and by every method
		/// above.
		/// </summary>
		static readonly JniPeerMembers _members =
			new XAPeerMembers ("lorderio/elvetix/sw/belrator/implementation/services/model/StateValmeLixEnum", typeof (StateValmeLixEnum));
	}
}
