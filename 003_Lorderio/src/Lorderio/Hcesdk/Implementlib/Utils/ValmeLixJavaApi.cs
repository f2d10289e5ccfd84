/*
 * Wraps Java classes for managed callers through JNI peers: an amount formatter with one static
 * method, a response object with one read-write status property, and three Java enumerations. Each
 * wrapper keeps one static XAPeerMembers keyed by its Java class name, and every member sends its
 * calls through it. Arguments go into stack-allocated JniArgumentValue buffers, and the Java
 * member is looked up by a name-plus-JNI-signature string. Returned local references are turned
 * into managed strings, wrappers or arrays with ownership transferred, so the JNI local reference
 * is released once converted. AbortPaymentResponse1 is the only type with a virtual member, and it
 * registers connector delegates so Java calls can reach managed overrides.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Hcesdk.Implementlib.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.hcesdk.implementlib.utils']/class[@name='ConverterAmount']"
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/utils/ConverterAmount", DoNotGenerateAcw=true)]
	public class ConverterAmount : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI class handle taken from the shared peer members, for code in this assembly that
		/// needs a jclass for ConverterAmount without an instance.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object the static _members of this type, so inherited calls
		/// resolve method IDs against this Java class rather than a base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override  global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
		/// wrapper binds; a call on an instance of a different managed type is made non-virtually
		/// against this class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the given reference.
		/// </summary>
		protected ConverterAmount (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='lorderio.hcesdk.implementlib.utils']/class[@name='ConverterAmount']/constructor[@name='ConverterAmount' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ConverterAmount () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A managed subclass instance created from the Java side already has its handle set
			// before this body runs, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() lets a managed subclass allocate its own Java counterpart
				// class instead of plain ConverterAmount; "()V" selects the no-argument
				// constructor.
				global::Java.Interop.JniObjectReference h = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle must be bound to this wrapper before FinishCreateInstance, which runs
				// the Java constructor on that object; TransferLocalRef lets the wrapper replace
				// the local reference with its own.
				SetHandle (h.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Lazily resolves and caches the Java class and the method and field IDs that the
		/// signature strings below name; every member of this class goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/utils/ConverterAmount", typeof (ConverterAmount));
		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.utils']/class[@name='ConverterAmount']/method[@name='getFormatedStringValue' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("getFormatedStringValue", "(II)Ljava/lang/String;", "")]
		public static unsafe string GetFormatedStringValue (int p0, int p1)
		{
			try {
				// Stack buffer with one slot per Java parameter, in declaration order; "(II)" in
				// the signature means both are Java ints.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				// Static call, so no instance is involved; the result is a local reference to a
				// Java String, or a null reference.
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("getFormatedStringValue.(II)Ljava/lang/String;", __args);
				// Converts the Java string to a .NET string and frees the local reference; a null
				// Java result comes back as null.
				return global::Android.Runtime.JNIEnv.GetString (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.hcesdk.implementlib.utils']/class[@name='EnumCurrencies']"
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/utils/EnumCurrencies", DoNotGenerateAcw=true)]
	public sealed class EnumCurrencies : global::Java.Lang.Enum {

		/// <summary>
		/// Peer members for the Java enum class; the constant getters and methods below all read
		/// fields and call methods through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/utils/EnumCurrencies", typeof (EnumCurrencies));

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.utils']/class[@name='EnumCurrencies']/field[@name='EURO']"
		[global::Android.Runtime.Register ("EURO")]
		public static global::Lorderio.Hcesdk.Implementlib.Utils.EnumCurrencies Euro {
			get {
				// Reads the Java static field on each access and wraps the returned reference;
				// TransferLocalRef releases the local reference the field read produced.
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Utils.EnumCurrencies> (_members.StaticFields.GetObjectValue ("EURO.Lsibs/hcesdk/implementlib/utils/EnumCurrencies;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.utils']/class[@name='EnumCurrencies']/field[@name='POUND']"
		[global::Android.Runtime.Register ("POUND")]
		public static global::Lorderio.Hcesdk.Implementlib.Utils.EnumCurrencies Pound {
			get {
				// Same pattern as Euro: one static field read per access, wrapped as an
				// EnumCurrencies peer.
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Utils.EnumCurrencies> (_members.StaticFields.GetObjectValue ("POUND.Lsibs/hcesdk/implementlib/utils/EnumCurrencies;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.utils']/class[@name='EnumCurrencies']/field[@name='US_DOLLAR']"
		[global::Android.Runtime.Register ("US_DOLLAR")]
		public static global::Lorderio.Hcesdk.Implementlib.Utils.EnumCurrencies UsDollar {
			get {
				// Each access crosses JNI again, so callers that use a constant in a loop may want
				// to keep it in a local.
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Utils.EnumCurrencies> (_members.StaticFields.GetObjectValue ("US_DOLLAR.Lsibs/hcesdk/implementlib/utils/EnumCurrencies;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.utils']/class[@name='EnumCurrencies']/field[@name='US_DOLLAR_NEXT_DAY']"
		[global::Android.Runtime.Register ("US_DOLLAR_NEXT_DAY")]
		public static global::Lorderio.Hcesdk.Implementlib.Utils.EnumCurrencies UsDollarNextDay {
			get {
				// Static field read and wrap, as for the other constants.
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Utils.EnumCurrencies> (_members.StaticFields.GetObjectValue ("US_DOLLAR_NEXT_DAY.Lsibs/hcesdk/implementlib/utils/EnumCurrencies;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.utils']/class[@name='EnumCurrencies']/field[@name='US_DOLLAR_SAME_DAY']"
		[global::Android.Runtime.Register ("US_DOLLAR_SAME_DAY")]
		public static global::Lorderio.Hcesdk.Implementlib.Utils.EnumCurrencies UsDollarSameDay {
			get {
				// Static field read and wrap, as for the other constants.
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Utils.EnumCurrencies> (_members.StaticFields.GetObjectValue ("US_DOLLAR_SAME_DAY.Lsibs/hcesdk/implementlib/utils/EnumCurrencies;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNI class handle of the enum type, read from the shared peer members.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets the inherited Java.Lang.Enum members use this enum's peer members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override  global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// JNI class this wrapper binds; with ThresholdType it decides between virtual and
		/// non-virtual dispatch.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Managed type that binds the Java enum directly.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Internal because Java enum constants cannot be constructed from outside; instances come
		/// only from wrapping existing references such as the static fields.
		/// </summary>
		internal EnumCurrencies (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.utils']/class[@name='EnumCurrencies']/method[@name='getCurrencyCode' and count(parameter)=0]"
		public unsafe global::Java.Lang.Integer CurrencyCode {
			[global::Android.Runtime.Register ("getCurrencyCode", "()Ljava/lang/Integer;", "")]
			get {
				try {
					// Non-virtual call is enough because the class is sealed, so no managed
					// override can exist.
					global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getCurrencyCode.()Ljava/lang/Integer;", this, null);
					// Returns a boxed Java Integer wrapper, which is null when the Java method
					// returns null.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.utils']/class[@name='EnumCurrencies']/method[@name='getCurrencySymbolRes' and count(parameter)=0]"
		public unsafe string CurrencySymbolRes {
			[global::Android.Runtime.Register ("getCurrencySymbolRes", "()Ljava/lang/String;", "")]
			get {
				try {
					// Non-virtual instance call with no arguments, returning a Java String
					// reference.
					global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getCurrencySymbolRes.()Ljava/lang/String;", this, null);
					// The string is copied into managed memory and the local reference freed; null
					// maps to null.
					return global::Android.Runtime.JNIEnv.GetString (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.utils']/class[@name='EnumCurrencies']/method[@name='getCurrencySymbol' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
		[global::Android.Runtime.Register ("getCurrencySymbol", "(Ljava/lang/Integer;)Ljava/lang/String;", "")]
		public static unsafe string GetCurrencySymbol (global::Java.Lang.Integer p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null managed argument is passed as a null Java reference; otherwise the
				// wrapper's existing handle is passed without copying.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("getCurrencySymbol.(Ljava/lang/Integer;)Ljava/lang/String;", __args);
				return global::Android.Runtime.JNIEnv.GetString (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps p0 alive until the call returns, so its Java reference is not released by
				// collection while Java is still using the handle.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.utils']/class[@name='EnumCurrencies']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lsibs/hcesdk/implementlib/utils/EnumCurrencies;", "")]
		public static unsafe global::Lorderio.Hcesdk.Implementlib.Utils.EnumCurrencies ValueOf (string p0)
		{
			// Makes a Java String local reference from the managed name; it must be deleted by
			// hand, which the finally block does.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Enum.valueOf matches the exact constant name, and an unknown name raises a Java
				// IllegalArgumentException that reaches the caller as an exception.
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lsibs/hcesdk/implementlib/utils/EnumCurrencies;", __args);
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Utils.EnumCurrencies> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs on success and on exception, so the temporary Java string never leaks a
				// local reference slot.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.utils']/class[@name='EnumCurrencies']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lsibs/hcesdk/implementlib/utils/EnumCurrencies;", "")]
		public static unsafe global::Lorderio.Hcesdk.Implementlib.Utils.EnumCurrencies[] Values ()
		{
			try {
				// Java's values() returns a new array on each call, holding every constant in
				// declaration order.
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("values.()[Lsibs/hcesdk/implementlib/utils/EnumCurrencies;", null);
				// Copies the Java array into a managed array of enum wrappers and frees the
				// array's local reference.
				return (global::Lorderio.Hcesdk.Implementlib.Utils.EnumCurrencies[]) global::Android.Runtime.JNIEnv.GetArray (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (global::Lorderio.Hcesdk.Implementlib.Utils.EnumCurrencies));
			} finally {
			}
		}
	}
}

namespace Lorderio.Hcesdk.Implementlib.Services.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='AbortPaymentResponse1']"
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/services/model/AbortPaymentResponse1", DoNotGenerateAcw=true)]
	public class AbortPaymentResponse1 : global::Java.Lang.Object {
		/// <summary>
		/// JNI class handle for AbortPaymentResponse1, read from the shared peer members.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives inherited Java.Lang.Object logic this class's peer members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override  global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Java class used as the dispatch threshold: calls on managed subclasses reach Java's own
		/// implementation non-virtually here.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Managed type paired with ThresholdClass; a runtime type that differs from it marks a
		/// managed subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java object; protected so managed subclasses can expose the same
		/// activation path.
		/// </summary>
		protected AbortPaymentResponse1 (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='AbortPaymentResponse1']/constructor[@name='AbortPaymentResponse1' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AbortPaymentResponse1 () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// If the Java side already built this object and bound the handle, construction is
			// complete.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creates the Java object for the actual runtime type, which for a managed
				// subclass is its generated Java class.
				global::Java.Interop.JniObjectReference h = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Binds the new reference before the Java constructor runs, so callbacks made
				// during construction can find this wrapper.
				SetHandle (h.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				// Runs the Java no-argument constructor on the object allocated above.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached connector delegate for the getter; built at most once, on first request.
		/// </summary>
		static Delegate cb_getResultStatus;
#pragma warning disable 0169
		/// <summary>
		/// Named in the getter's Register attribute; the runtime calls it to get the native
		/// callback when a managed subclass overrides ResultStatus.
		/// </summary>
		static Delegate GetGetResultStatusHandler ()
		{
			if (cb_getResultStatus == null)
				cb_getResultStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetResultStatus);
			return cb_getResultStatus;
		}

		/// <summary>
		/// Entry point Java calls for getResultStatus on a managed subclass; jnienv is the calling
		/// thread's JNI environment and native__this the Java object.
		/// </summary>
		static IntPtr n_GetResultStatus (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the caller owns native__this; the wrapper only borrows it for
			// the call.
			global::Lorderio.Hcesdk.Implementlib.Services.Model.AbortPaymentResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.AbortPaymentResponse1> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Reads the virtual property, so a managed override runs, then returns a new local
			// reference for Java, or a null handle when the value is null.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ResultStatus);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached connector delegate for the setter, created on first request like the getter's.
		/// </summary>
		static Delegate cb_setResultStatus_Lsibs_hcesdk_implementlib_services_model_AbortPaymentResultStatusEnum_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the setter's Register attribute, so the runtime can bind the Java setter to the
		/// managed override.
		/// </summary>
		static Delegate GetSetResultStatus_Lsibs_hcesdk_implementlib_services_model_AbortPaymentResultStatusEnum_Handler ()
		{
			if (cb_setResultStatus_Lsibs_hcesdk_implementlib_services_model_AbortPaymentResultStatusEnum_ == null)
				cb_setResultStatus_Lsibs_hcesdk_implementlib_services_model_AbortPaymentResultStatusEnum_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetResultStatus_Lsibs_hcesdk_implementlib_services_model_AbortPaymentResultStatusEnum_);
			return cb_setResultStatus_Lsibs_hcesdk_implementlib_services_model_AbortPaymentResultStatusEnum_;
		}

		/// <summary>
		/// Java-to-managed entry for setResultStatus; native_p0 is the enum reference Java passed
		/// in.
		/// </summary>
		static void n_SetResultStatus_Lsibs_hcesdk_implementlib_services_model_AbortPaymentResultStatusEnum_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Finds the managed peer for the Java receiver without taking ownership of the
			// caller's reference.
			global::Lorderio.Hcesdk.Implementlib.Services.Model.AbortPaymentResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.AbortPaymentResponse1> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Wraps the argument without transfer as well, since that reference belongs to the
			// calling Java frame.
			global::Lorderio.Hcesdk.Implementlib.Services.Model.AbortPaymentResultStatusEnum p0 = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.AbortPaymentResultStatusEnum> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Assigns through the virtual property, so a managed override's setter receives the
			// value.
			__this.ResultStatus = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Peer members for this class, shared by the constructor, the property and the dispatch
		/// thresholds above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/AbortPaymentResponse1", typeof (AbortPaymentResponse1));

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='AbortPaymentResponse1']/method[@name='getResultStatus' and count(parameter)=0]"
		public virtual unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.AbortPaymentResultStatusEnum ResultStatus {
			// The third Register argument names the connector method that lets Java reach a
			// managed override of this getter.
			[global::Android.Runtime.Register ("getResultStatus", "()Lsibs/hcesdk/implementlib/services/model/AbortPaymentResultStatusEnum;", "GetGetResultStatusHandler")] get {
				try {
					// For a plain AbortPaymentResponse1 this is a virtual Java call; for a managed
					// subclass the runtime calls Java's own implementation non-virtually, so
					// base.ResultStatus in an override does not loop back into itself.
					global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getResultStatus.()Lsibs/hcesdk/implementlib/services/model/AbortPaymentResultStatusEnum;", this, null);
					// Wraps the returned enum reference; a null Java result gives null.
					return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.AbortPaymentResultStatusEnum> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setResultStatus", "(Lsibs/hcesdk/implementlib/services/model/AbortPaymentResultStatusEnum;)V", "GetSetResultStatus_Lsibs_hcesdk_implementlib_services_model_AbortPaymentResultStatusEnum_Handler")] set {
				try {
					// One argument slot for the new status.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null clears the Java field by passing a null reference; otherwise the enum
					// wrapper's handle is passed.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setResultStatus.(Lsibs/hcesdk/implementlib/services/model/AbortPaymentResultStatusEnum;)V", this, __args);
				} finally {
					// Keeps the wrapper, and with it the Java reference, reachable until the Java
					// setter has returned.
					GC.KeepAlive (value);
				}
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='AbortPaymentResultStatusEnum']"
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/services/model/AbortPaymentResultStatusEnum", DoNotGenerateAcw=true)]
	public sealed class AbortPaymentResultStatusEnum : global::Java.Lang.Enum {

		/// <summary>
		/// Peer members for this enum; every constant getter and static or instance call below
		/// resolves through them.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/AbortPaymentResultStatusEnum", typeof (AbortPaymentResultStatusEnum));

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='AbortPaymentResultStatusEnum']/field[@name='OK']"
		[global::Android.Runtime.Register ("OK")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.AbortPaymentResultStatusEnum Ok {
			get {
				// Reads the OK constant from Java on each access and wraps it, freeing the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.AbortPaymentResultStatusEnum> (_members.StaticFields.GetObjectValue ("OK.Lsibs/hcesdk/implementlib/services/model/AbortPaymentResultStatusEnum;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNI class handle of this enum type.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Exposes the static peer members to inherited enum behaviour.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override  global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Java class that marks this wrapper as the direct binding for dispatch decisions.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Managed type that pairs with ThresholdClass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Internal: only the runtime and this assembly wrap existing constants, since Java enums
		/// have no public constructors.
		/// </summary>
		internal AbortPaymentResultStatusEnum (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='AbortPaymentResultStatusEnum']/method[@name='fromValue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("fromValue", "(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/AbortPaymentResultStatusEnum;", "")]
		public static unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.AbortPaymentResultStatusEnum FromValue (string p0)
		{
			// Temporary Java String for the lookup key, deleted in the finally block.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Static Java lookup by string; whatever Java returns, including null, is passed
				// back as it is.
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("fromValue.(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/AbortPaymentResultStatusEnum;", __args);
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.AbortPaymentResultStatusEnum> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the temporary string even when the Java call throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='AbortPaymentResultStatusEnum']/method[@name='value' and count(parameter)=0]"
		[global::Android.Runtime.Register ("value", "()Ljava/lang/String;", "")]
		public unsafe string Value ()
		{
			try {
				// Non-virtual call: the sealed wrapper cannot be overridden, so the Java method is
				// called directly.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("value.()Ljava/lang/String;", this, null);
				return global::Android.Runtime.JNIEnv.GetString (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='AbortPaymentResultStatusEnum']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/AbortPaymentResultStatusEnum;", "")]
		public static unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.AbortPaymentResultStatusEnum ValueOf (string p0)
		{
			// Name converted to a Java String local reference for Enum.valueOf.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/AbortPaymentResultStatusEnum;", __args);
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.AbortPaymentResultStatusEnum> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleting here keeps repeated lookups from filling the JNI local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='AbortPaymentResultStatusEnum']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lsibs/hcesdk/implementlib/services/model/AbortPaymentResultStatusEnum;", "")]
		public static unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.AbortPaymentResultStatusEnum[] Values ()
		{
			try {
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("values.()[Lsibs/hcesdk/implementlib/services/model/AbortPaymentResultStatusEnum;", null);
				// Converts the Java array of every constant into managed wrappers and frees the
				// array reference.
				return (global::Lorderio.Hcesdk.Implementlib.Services.Model.AbortPaymentResultStatusEnum[]) global::Android.Runtime.JNIEnv.GetArray (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (global::Lorderio.Hcesdk.Implementlib.Services.Model.AbortPaymentResultStatusEnum));
			} finally {
			}
		}
	}
}

namespace Lorderio.Hcesdk.Implementlib.Services.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='AcceptedTransactionScreenLockedEnum']"
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/services/model/AcceptedTransactionScreenLockedEnum", DoNotGenerateAcw=true)]
	public sealed class AcceptedTransactionScreenLockedEnum : global::Java.Lang.Enum {

		/// <summary>
		/// Peer members bound to this enum's Java class name; constants and methods below resolve
		/// through them.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/AcceptedTransactionScreenLockedEnum", typeof (AcceptedTransactionScreenLockedEnum));

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='AcceptedTransactionScreenLockedEnum']/field[@name='OK']"
		[global::Android.Runtime.Register ("OK")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.AcceptedTransactionScreenLockedEnum Ok {
			get {
				// One JNI static field read per access, wrapped as a managed enum instance.
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.AcceptedTransactionScreenLockedEnum> (_members.StaticFields.GetObjectValue ("OK.Lsibs/hcesdk/implementlib/services/model/AcceptedTransactionScreenLockedEnum;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNI class handle for this enum type.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the inherited enum machinery this type's peer members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override  global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Dispatch threshold class for this wrapper.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Managed type counterpart of ThresholdClass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Internal wrapping constructor; instances come from wrapping existing Java constants.
		/// </summary>
		internal AcceptedTransactionScreenLockedEnum (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='AcceptedTransactionScreenLockedEnum']/method[@name='fromValue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("fromValue", "(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/AcceptedTransactionScreenLockedEnum;", "")]
		public static unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.AcceptedTransactionScreenLockedEnum FromValue (string p0)
		{
			// Java String for the argument, released in the finally block.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("fromValue.(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/AcceptedTransactionScreenLockedEnum;", __args);
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.AcceptedTransactionScreenLockedEnum> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Always frees the temporary string reference, on success and on exception.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='AcceptedTransactionScreenLockedEnum']/method[@name='value' and count(parameter)=0]"
		[global::Android.Runtime.Register ("value", "()Ljava/lang/String;", "")]
		public unsafe string Value ()
		{
			try {
				// Direct non-virtual call, as the wrapper is sealed; the Java string result is
				// copied and its reference freed.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("value.()Ljava/lang/String;", this, null);
				return global::Android.Runtime.JNIEnv.GetString (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='AcceptedTransactionScreenLockedEnum']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/AcceptedTransactionScreenLockedEnum;", "")]
		public static unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.AcceptedTransactionScreenLockedEnum ValueOf (string p0)
		{
			// Converts the constant name to a Java String for Enum.valueOf, which throws for a
			// name that matches no constant.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/AcceptedTransactionScreenLockedEnum;", __args);
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.AcceptedTransactionScreenLockedEnum> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the temporary Java string whatever the call's outcome.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='AcceptedTransactionScreenLockedEnum']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lsibs/hcesdk/implementlib/services/model/AcceptedTransactionScreenLockedEnum;", "")]
		public static unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.AcceptedTransactionScreenLockedEnum[] Values ()
		{
			try {
				// Fetches every constant in declaration order as a fresh Java array, then copies
				// it into managed wrappers.
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("values.()[Lsibs/hcesdk/implementlib/services/model/AcceptedTransactionScreenLockedEnum;", null);
				return (global::Lorderio.Hcesdk.Implementlib.Services.Model.AcceptedTransactionScreenLockedEnum[]) global::Android.Runtime.JNIEnv.GetArray (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (global::Lorderio.Hcesdk.Implementlib.Services.Model.AcceptedTransactionScreenLockedEnum));
			} finally {
			}
		}
	}
}
