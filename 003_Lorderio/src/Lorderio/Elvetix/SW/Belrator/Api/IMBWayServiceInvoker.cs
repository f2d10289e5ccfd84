/*
 * Lets managed code call a Java object that implements the ValmeLixService interface through the
 * IMBWayService contract, and lets Java call back into a managed implementation of that contract.
 * The constructor checks the handle against the interface class, then keeps a global reference to
 * the object's runtime class. Each outbound member looks up its JNI method id on that class the
 * first time it runs, caches it, and calls it with arguments packed into a stack JValue array.
 * Strings are copied into new Java strings whose local references are deleted after the call; Java
 * objects and listeners are passed by their existing handles. Each inbound path pairs a cached
 * static delegate with an n_ method that rebuilds managed arguments from JNI handles and forwards
 * them to the managed object.
 */
using System;
using Android.Runtime;

namespace Lorderio.Elvetix.SW.Belrator.Api
{

	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.api']/interface[@name='ValmeLixService']"
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/api/ValmeLixService", DoNotGenerateAcw=true)]
	internal class IMBWayServiceInvoker : global::Java.Lang.Object, global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService {

		/// <summary>
		/// Wraps a Java object that implements the ValmeLixService interface so that managed code can
		/// use it as IMBWayService. Each public member calls out over JNI by method name and
		/// descriptor. Each n_ method is the reverse path, taken when Java calls into a managed
		/// implementation of the interface. The peer members are keyed by the Java interface name
		/// and shared by all instances.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/api/ValmeLixService", typeof (IMBWayServiceInvoker));

		/// <summary>
		/// Handle of the Java interface type resolved by _members, shared by every instance.
		/// Validate uses it for the instanceof test. It differs from class_ref, which is the
		/// concrete class of one wrapped object.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, created in the constructor
		/// and released in Dispose. Every GetMethodID call in this class looks methods up on it, so
		/// it must be live before any member is invoked, and it is zero after disposal.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Gives the base the shared peer members keyed by the Java interface name, so every
		/// instance reports the same JNI type information.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reported to the Java.Lang.Object base as this instance's class. It is the concrete class
		/// captured in the constructor, not the interface handle held in java_class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Managed type paired with the shared peer members, read by the base together with
		/// ThresholdClass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Turns a raw JNI handle into an IMBWayService by deferring to Java.Lang.Object.GetObject.
		/// The caller's transfer value is passed through unchanged, so the caller decides whether
		/// the handle is adopted or left with it.
		/// </summary>
		public static IMBWayService? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IMBWayService> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor argument, so the type check happens before the base
		/// wraps the handle. A handle whose object does not implement the interface raises
		/// InvalidCastException naming both the object's actual Java class and the interface; a
		/// valid handle is returned unchanged.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "lorderio.elvetix.sw.belrator.api.ValmeLixService"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference before the base disposes the wrapped object.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			// Zeroing after the delete makes a second Dispose skip the delete instead of releasing
			// the same global reference twice.
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// By the time the body runs, Validate has accepted the handle and the base has set Handle,
		/// so GetObjectClass can query the wrapped object.
		/// </summary>
		public IMBWayServiceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is valid only in the current JNI frame.
			// Promoting it to a global reference lets later calls from other frames or threads use
			// class_ref. The local copy is deleted at once so it does not occupy a slot in the
			// local reference table.
			IntPtr local_ref  = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of getVersionSDK. It is static, so one
		/// delegate serves every instance, and it stays null until the handler is first asked for.
		/// </summary>
		static Delegate? cb_getVersionSDK;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once through JNINativeWrapper.CreateDelegate and returns the cached
		/// one on every later call. The cast names the native shape: _JniMarshal_PP_L takes the env
		/// and this pointers with no further arguments and returns an object reference, which
		/// matches n_GetVersionSDK.
		/// </summary>
		static Delegate GetGetVersionSDKHandler ()
		{
			if (cb_getVersionSDK == null)
				cb_getVersionSDK = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetVersionSDK);
			return cb_getVersionSDK;
		}

		/// <summary>
		/// Reverse path for getVersionSDK: finds the managed object behind native__this, reads its
		/// VersionSDK and returns the text to the Java caller as a new Java string.
		/// </summary>
		static IntPtr n_GetVersionSDK (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the reference with the JNI caller. The ! adds no runtime check,
			// so if no managed object stands behind the handle, the property read on the next line
			// throws NullReferenceException.
			global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService? __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.VersionSDK);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method id for getVersionSDK on class_ref, zero until VersionSDK is first read. It is
		/// cached per instance because it belongs to this instance's class reference.
		/// </summary>
		IntPtr id_getVersionSDK;
		public string VersionSDK {
			get {
				// The descriptor ()Ljava/lang/String; means no parameters and a String result. The
				// name and the descriptor must match the Java method exactly, or the lookup fails.
				if (id_getVersionSDK == IntPtr.Zero)
					id_getVersionSDK = JNIEnv.GetMethodID (class_ref, "getVersionSDK", "()Ljava/lang/String;");
				// CallObjectMethod returns a local reference. TransferLocalRef lets GetString
				// release it after copying the text, so repeated reads do not pile up local
				// references. The ! adds no runtime check.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getVersionSDK), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Cached delegate for abortContactlessPayment, created on the first request for its
		/// handler.
		/// </summary>
		static Delegate? cb_abortContactlessPayment;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PP_V carries only env and this and returns nothing, the simplest shape in
		/// this class.
		/// </summary>
		static Delegate GetAbortContactlessPaymentHandler ()
		{
			if (cb_abortContactlessPayment == null)
				cb_abortContactlessPayment = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_AbortContactlessPayment);
			return cb_abortContactlessPayment;
		}

		/// <summary>
		/// Finds the managed target without taking ownership of native__this and forwards the call;
		/// there are no arguments to convert.
		/// </summary>
		static void n_AbortContactlessPayment (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService? __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AbortContactlessPayment ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance id for abortContactlessPayment, looked up once with the descriptor ()V.
		/// </summary>
		IntPtr id_abortContactlessPayment;
		/// <summary>
		/// Takes no arguments, so no JValue array is built and the call goes straight through
		/// CallVoidMethod on the wrapped handle.
		/// </summary>
		public unsafe void AbortContactlessPayment ()
		{
			if (id_abortContactlessPayment == IntPtr.Zero)
				id_abortContactlessPayment = JNIEnv.GetMethodID (class_ref, "abortContactlessPayment", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_abortContactlessPayment);
		}

		/// <summary>
		/// Cached delegate whose shape, _JniMarshal_PPI_I, carries one int after env and this and
		/// returns an int.
		/// </summary>
		static Delegate? cb_changeMaxAmountWithoutPin_I;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first call and returns the cached one on every later call.
		/// </summary>
		static Delegate GetChangeMaxAmountWithoutPin_IHandler ()
		{
			if (cb_changeMaxAmountWithoutPin_I == null)
				cb_changeMaxAmountWithoutPin_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ChangeMaxAmountWithoutPin_I);
			return cb_changeMaxAmountWithoutPin_I;
		}

		/// <summary>
		/// The int arrives as a plain value, so nothing needs converting, and the managed result
		/// goes back to Java unchanged.
		/// </summary>
		static int n_ChangeMaxAmountWithoutPin_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService? __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ChangeMaxAmountWithoutPin (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Id looked up with the descriptor (I)I: one int in, one int out.
		/// </summary>
		IntPtr id_changeMaxAmountWithoutPin_I;
		/// <summary>
		/// Primitive in and primitive out, so no local reference is made and nothing needs cleanup.
		/// For example, p0 = 2500 is stored in __args[0] as a JValue holding 2500, and the method
		/// returns whatever int the Java method yields.
		/// </summary>
		public unsafe int ChangeMaxAmountWithoutPin (int p0)
		{
			if (id_changeMaxAmountWithoutPin_I == IntPtr.Zero)
				id_changeMaxAmountWithoutPin_I = JNIEnv.GetMethodID (class_ref, "changeMaxAmountWithoutPin", "(I)I");
			// stackalloc puts the argument array on the stack, so it is freed on return without
			// cleanup. Its length must equal the number of parameters in the descriptor.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			int __ret = JNIEnv.CallIntMethod  (Handle, id_changeMaxAmountWithoutPin_I, __args);
			return __ret;
		}

		/// <summary>
		/// Cached delegate of shape _JniMarshal_PPZZZ_V: three booleans after env and this, and no
		/// result.
		/// </summary>
		static Delegate? cb_configContactlessPayments_ZZZ;
#pragma warning disable 0169
		static Delegate GetConfigContactlessPayments_ZZZHandler ()
		{
			if (cb_configContactlessPayments_ZZZ == null)
				cb_configContactlessPayments_ZZZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZZZ_V) n_ConfigContactlessPayments_ZZZ);
			return cb_configContactlessPayments_ZZZ;
		}

		/// <summary>
		/// The three booleans arrive as plain values and are forwarded in the same order, p0
		/// through p2.
		/// </summary>
		static void n_ConfigContactlessPayments_ZZZ (IntPtr jnienv, IntPtr native__this, bool p0, bool p1, bool p2)
		{
			global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService? __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ConfigContactlessPayments (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Id looked up with the descriptor (ZZZ)V, where each Z is a Java boolean.
		/// </summary>
		IntPtr id_configContactlessPayments_ZZZ;
		public unsafe void ConfigContactlessPayments (bool p0, bool p1, bool p2)
		{
			if (id_configContactlessPayments_ZZZ == IntPtr.Zero)
				id_configContactlessPayments_ZZZ = JNIEnv.GetMethodID (class_ref, "configContactlessPayments", "(ZZZ)V");
			// Slot order must follow the descriptor, and __args[0] feeds the first boolean.
			// Swapping two assignments would silently swap the flags the Java side receives, with
			// no error raised.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod  (Handle, id_configContactlessPayments_ZZZ, __args);
		}

		/// <summary>
		/// Cached delegate for confirmFinancialOperation. Its shape, _JniMarshal_PPLLLLL_V, lists
		/// five object references after env and this, one per Java parameter, and no result.
		/// </summary>
		static Delegate? cb_confirmFinancialOperation_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATOROperationListener_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first call and returns the cached one after that.
		/// </summary>
		static Delegate GetConfirmFinancialOperation_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATOROperationListener_Handler ()
		{
			if (cb_confirmFinancialOperation_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATOROperationListener_ == null)
				cb_confirmFinancialOperation_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATOROperationListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLL_V) n_ConfirmFinancialOperation_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATOROperationListener_);
			return cb_confirmFinancialOperation_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATOROperationListener_;
		}

		/// <summary>
		/// Copies each of the four jstring handles into a managed string without taking ownership,
		/// since the references belong to the JNI caller. The fifth handle is wrapped as
		/// IBELRATOROperationListener through GetObject, and all five are forwarded in their
		/// original order.
		/// </summary>
		static void n_ConfirmFinancialOperation_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATOROperationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4)
		{
			global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService? __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			string? p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATOROperationListener? p4 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATOROperationListener> (native_p4, JniHandleOwnership.DoNotTransfer);
			__this.ConfirmFinancialOperation (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		/// <summary>
		/// Id looked up with a descriptor of four java/lang/String parameters followed by the
		/// listener interface, returning void. The listener's JNI name must match the Java type
		/// exactly for the lookup to succeed.
		/// </summary>
		IntPtr id_confirmFinancialOperation_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATOROperationListener_;
		/// <summary>
		/// Each string becomes a new Java string whose local reference this method owns; the
		/// listener goes in by its existing handle. The four string references are deleted only
		/// after the call returns, because deleting them earlier would hand the Java method dead
		/// arguments.
		/// </summary>
		public unsafe void ConfirmFinancialOperation (string p0, string p1, string p2, string p3, global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATOROperationListener? p4)
		{
			if (id_confirmFinancialOperation_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATOROperationListener_ == IntPtr.Zero)
				id_confirmFinancialOperation_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATOROperationListener_ = JNIEnv.GetMethodID (class_ref, "confirmFinancialOperation", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lsibs/elvetix/sw/belrator/api/BELRATOROperationListener;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			// The listener is wrapped directly in a JValue, so no new local reference is made for
			// it and none is deleted below.
			__args [4] = new JValue (p4);
			JNIEnv.CallVoidMethod  (Handle, id_confirmFinancialOperation_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATOROperationListener_, __args);
			// Every NewString above has exactly one matching delete here, four in all. The order
			// of the deletes does not matter.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
		}

		/// <summary>
		/// Cached delegate for confirmStrongAuthentication, of shape _JniMarshal_PPLLLL_V: four
		/// object references and no result.
		/// </summary>
		static Delegate? cb_confirmStrongAuthentication_Lsibs_elvetix_sw_belrator_model_AuthenticationData_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORConfirmStrongAuthenticationListener_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first call and returns the cached one after that.
		/// </summary>
		static Delegate GetConfirmStrongAuthentication_Lsibs_elvetix_sw_belrator_model_AuthenticationData_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORConfirmStrongAuthenticationListener_Handler ()
		{
			if (cb_confirmStrongAuthentication_Lsibs_elvetix_sw_belrator_model_AuthenticationData_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORConfirmStrongAuthenticationListener_ == null)
				cb_confirmStrongAuthentication_Lsibs_elvetix_sw_belrator_model_AuthenticationData_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORConfirmStrongAuthenticationListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_ConfirmStrongAuthentication_Lsibs_elvetix_sw_belrator_model_AuthenticationData_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORConfirmStrongAuthenticationListener_);
			return cb_confirmStrongAuthentication_Lsibs_elvetix_sw_belrator_model_AuthenticationData_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORConfirmStrongAuthenticationListener_;
		}

		/// <summary>
		/// The first argument is an AuthenticationData object, so it is resolved through GetObject
		/// rather than GetString. The two strings and the listener follow in parameter order, all
		/// read without taking ownership.
		/// </summary>
		static void n_ConfirmStrongAuthentication_Lsibs_elvetix_sw_belrator_model_AuthenticationData_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORConfirmStrongAuthenticationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService? __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Lorderio.Elvetix.SW.Belrator.Model.AuthenticationData? p0 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Model.AuthenticationData> (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORConfirmStrongAuthenticationListener? p3 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORConfirmStrongAuthenticationListener> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.ConfirmStrongAuthentication (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// The descriptor order is AuthenticationData, two strings, then the listener. The model
		/// type's JNI name must match the Java class exactly.
		/// </summary>
		IntPtr id_confirmStrongAuthentication_Lsibs_elvetix_sw_belrator_model_AuthenticationData_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORConfirmStrongAuthenticationListener_;
		/// <summary>
		/// Only p1 and p2 need new Java strings. p0 and p3 are already backed by Java objects and
		/// go in by handle, so two local references are created and the same two are released after
		/// the call.
		/// </summary>
		public unsafe void ConfirmStrongAuthentication (global::Lorderio.Elvetix.SW.Belrator.Model.AuthenticationData? p0, string p1, string p2, global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORConfirmStrongAuthenticationListener? p3)
		{
			if (id_confirmStrongAuthentication_Lsibs_elvetix_sw_belrator_model_AuthenticationData_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORConfirmStrongAuthenticationListener_ == IntPtr.Zero)
				id_confirmStrongAuthentication_Lsibs_elvetix_sw_belrator_model_AuthenticationData_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORConfirmStrongAuthenticationListener_ = JNIEnv.GetMethodID (class_ref, "confirmStrongAuthentication", "(Lsibs/elvetix/sw/belrator/model/AuthenticationData;Ljava/lang/String;Ljava/lang/String;Lsibs/elvetix/sw/belrator/api/BELRATORConfirmStrongAuthenticationListener;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JValue* __args = stackalloc JValue [4];
			// Index 0 holds the AuthenticationData object, not a string, so native_p1 lands at
			// index 1 and native_p2 at index 2. The native_ numbering follows parameter positions,
			// not a count of strings.
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			JNIEnv.CallVoidMethod  (Handle, id_confirmStrongAuthentication_Lsibs_elvetix_sw_belrator_model_AuthenticationData_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORConfirmStrongAuthenticationListener_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Cached delegate of shape _JniMarshal_PPL_V: one object reference and no result. Several
		/// methods in this class share this shape, but each keeps its own delegate field.
		/// </summary>
		static Delegate? cb_getContactlessProvisionedCards_Lsibs_elvetix_sw_belrator_api_BELRATORGetProvisionedCardsListener_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first call and returns the cached one after that.
		/// </summary>
		static Delegate GetGetContactlessProvisionedCards_Lsibs_elvetix_sw_belrator_api_BELRATORGetProvisionedCardsListener_Handler ()
		{
			if (cb_getContactlessProvisionedCards_Lsibs_elvetix_sw_belrator_api_BELRATORGetProvisionedCardsListener_ == null)
				cb_getContactlessProvisionedCards_Lsibs_elvetix_sw_belrator_api_BELRATORGetProvisionedCardsListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetContactlessProvisionedCards_Lsibs_elvetix_sw_belrator_api_BELRATORGetProvisionedCardsListener_);
			return cb_getContactlessProvisionedCards_Lsibs_elvetix_sw_belrator_api_BELRATORGetProvisionedCardsListener_;
		}

		/// <summary>
		/// Wraps the listener handle as IBELRATORGetProvisionedCardsListener without ownership
		/// transfer and passes it on.
		/// </summary>
		static void n_GetContactlessProvisionedCards_Lsibs_elvetix_sw_belrator_api_BELRATORGetProvisionedCardsListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService? __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORGetProvisionedCardsListener? p0 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORGetProvisionedCardsListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetContactlessProvisionedCards (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Id looked up with a descriptor whose only parameter is the provisioned-cards listener,
		/// returning void.
		/// </summary>
		IntPtr id_getContactlessProvisionedCards_Lsibs_elvetix_sw_belrator_api_BELRATORGetProvisionedCardsListener_;
		/// <summary>
		/// The only argument is a listener object passed by handle, so nothing is allocated that
		/// needs deleting, and the method returns nothing to managed code.
		/// </summary>
		public unsafe void GetContactlessProvisionedCards (global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORGetProvisionedCardsListener? p0)
		{
			if (id_getContactlessProvisionedCards_Lsibs_elvetix_sw_belrator_api_BELRATORGetProvisionedCardsListener_ == IntPtr.Zero)
				id_getContactlessProvisionedCards_Lsibs_elvetix_sw_belrator_api_BELRATORGetProvisionedCardsListener_ = JNIEnv.GetMethodID (class_ref, "getContactlessProvisionedCards", "(Lsibs/elvetix/sw/belrator/api/BELRATORGetProvisionedCardsListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_getContactlessProvisionedCards_Lsibs_elvetix_sw_belrator_api_BELRATORGetProvisionedCardsListener_, __args);
		}

		/// <summary>
		/// Cached delegate of shape _JniMarshal_PPLLL_V: three object references, here two strings
		/// and a listener.
		/// </summary>
		static Delegate? cb_getVALMELIXFile_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORGetVALMELIXFileListener_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first call and returns the cached one after that.
		/// </summary>
		static Delegate GetGetVALMELIXFile_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORGetVALMELIXFileListener_Handler ()
		{
			if (cb_getVALMELIXFile_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORGetVALMELIXFileListener_ == null)
				cb_getVALMELIXFile_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORGetVALMELIXFileListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_GetVALMELIXFile_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORGetVALMELIXFileListener_);
			return cb_getVALMELIXFile_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORGetVALMELIXFileListener_;
		}

		/// <summary>
		/// Converts the two strings in order, then wraps the third handle as
		/// IBELRATORGetVALMELIXFileListener, all without taking ownership.
		/// </summary>
		static void n_GetVALMELIXFile_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORGetVALMELIXFileListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService? __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORGetVALMELIXFileListener? p2 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORGetVALMELIXFileListener> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.GetVALMELIXFile (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Id looked up with a descriptor of two strings followed by the listener type, returning
		/// void.
		/// </summary>
		IntPtr id_getVALMELIXFile_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORGetVALMELIXFileListener_;
		/// <summary>
		/// New Java strings are created for p0 and p1 and deleted after the call. The listener p2
		/// is passed by its handle, and this method neither creates nor deletes a reference for it.
		/// </summary>
		public unsafe void GetVALMELIXFile (string p0, string p1, global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORGetVALMELIXFileListener? p2)
		{
			if (id_getVALMELIXFile_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORGetVALMELIXFileListener_ == IntPtr.Zero)
				id_getVALMELIXFile_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORGetVALMELIXFileListener_ = JNIEnv.GetMethodID (class_ref, "getVALMELIXFile", "(Ljava/lang/String;Ljava/lang/String;Lsibs/elvetix/sw/belrator/api/BELRATORGetVALMELIXFileListener;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod  (Handle, id_getVALMELIXFile_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORGetVALMELIXFileListener_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Cached delegate for getSDKStatus, using the same one-object shape _JniMarshal_PPL_V.
		/// </summary>
		static Delegate? cb_getSDKStatus_Lsibs_elvetix_sw_belrator_api_BELRATORGetSDKStatusListener_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first call and returns the cached one after that.
		/// </summary>
		static Delegate GetGetSDKStatus_Lsibs_elvetix_sw_belrator_api_BELRATORGetSDKStatusListener_Handler ()
		{
			if (cb_getSDKStatus_Lsibs_elvetix_sw_belrator_api_BELRATORGetSDKStatusListener_ == null)
				cb_getSDKStatus_Lsibs_elvetix_sw_belrator_api_BELRATORGetSDKStatusListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetSDKStatus_Lsibs_elvetix_sw_belrator_api_BELRATORGetSDKStatusListener_);
			return cb_getSDKStatus_Lsibs_elvetix_sw_belrator_api_BELRATORGetSDKStatusListener_;
		}

		/// <summary>
		/// Wraps the single handle as IBELRATORGetSDKStatusListener and forwards it to the managed
		/// implementation.
		/// </summary>
		static void n_GetSDKStatus_Lsibs_elvetix_sw_belrator_api_BELRATORGetSDKStatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService? __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORGetSDKStatusListener? p0 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORGetSDKStatusListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetSDKStatus (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance id for getSDKStatus, distinct from the other single-listener methods even
		/// though their layouts match.
		/// </summary>
		IntPtr id_getSDKStatus_Lsibs_elvetix_sw_belrator_api_BELRATORGetSDKStatusListener_;
		/// <summary>
		/// Uses the same one-listener pattern as GetContactlessProvisionedCards but its own id and
		/// delegate, so editing one path does not affect the other.
		/// </summary>
		public unsafe void GetSDKStatus (global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORGetSDKStatusListener? p0)
		{
			if (id_getSDKStatus_Lsibs_elvetix_sw_belrator_api_BELRATORGetSDKStatusListener_ == IntPtr.Zero)
				id_getSDKStatus_Lsibs_elvetix_sw_belrator_api_BELRATORGetSDKStatusListener_ = JNIEnv.GetMethodID (class_ref, "getSDKStatus", "(Lsibs/elvetix/sw/belrator/api/BELRATORGetSDKStatusListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_getSDKStatus_Lsibs_elvetix_sw_belrator_api_BELRATORGetSDKStatusListener_, __args);
		}

		/// <summary>
		/// Cached delegate for init, of shape _JniMarshal_PPLLL_V. It has the same layout as
		/// getVALMELIXFile's delegate but is bound to n_Init.
		/// </summary>
		static Delegate? cb_init_Ljava_lang_String_Lsibs_elvetix_sw_belrator_implementation_utils_CONST_EnumSdkEnv_Lsibs_elvetix_sw_belrator_api_BELRATORInitListener_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first call and returns the cached one after that.
		/// </summary>
		static Delegate GetInit_Ljava_lang_String_Lsibs_elvetix_sw_belrator_implementation_utils_CONST_EnumSdkEnv_Lsibs_elvetix_sw_belrator_api_BELRATORInitListener_Handler ()
		{
			if (cb_init_Ljava_lang_String_Lsibs_elvetix_sw_belrator_implementation_utils_CONST_EnumSdkEnv_Lsibs_elvetix_sw_belrator_api_BELRATORInitListener_ == null)
				cb_init_Ljava_lang_String_Lsibs_elvetix_sw_belrator_implementation_utils_CONST_EnumSdkEnv_Lsibs_elvetix_sw_belrator_api_BELRATORInitListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_Init_Ljava_lang_String_Lsibs_elvetix_sw_belrator_implementation_utils_CONST_EnumSdkEnv_Lsibs_elvetix_sw_belrator_api_BELRATORInitListener_);
			return cb_init_Ljava_lang_String_Lsibs_elvetix_sw_belrator_implementation_utils_CONST_EnumSdkEnv_Lsibs_elvetix_sw_belrator_api_BELRATORInitListener_;
		}

		/// <summary>
		/// The second argument is the EnumSdkEnv value, which JNI passes as an object reference, so
		/// it is resolved through GetObject like the listener instead of being read as a number.
		/// </summary>
		static void n_Init_Ljava_lang_String_Lsibs_elvetix_sw_belrator_implementation_utils_CONST_EnumSdkEnv_Lsibs_elvetix_sw_belrator_api_BELRATORInitListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService? __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Utils.CONST.EnumSdkEnv? p1 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Utils.CONST.EnumSdkEnv> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORInitListener? p2 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORInitListener> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.Init (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// In the descriptor, CONST$EnumSdkEnv names EnumSdkEnv nested inside CONST; the managed
		/// type CONST.EnumSdkEnv stands for that nested Java type.
		/// </summary>
		IntPtr id_init_Ljava_lang_String_Lsibs_elvetix_sw_belrator_implementation_utils_CONST_EnumSdkEnv_Lsibs_elvetix_sw_belrator_api_BELRATORInitListener_;
		/// <summary>
		/// Only p0 needs a new Java string. The enum value p1 and the listener p2 are passed as
		/// object handles, so a null p1 or p2 reaches Java as a null reference.
		/// </summary>
		public unsafe void Init (string p0, global::Lorderio.Elvetix.SW.Belrator.Implementation.Utils.CONST.EnumSdkEnv? p1, global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORInitListener? p2)
		{
			if (id_init_Ljava_lang_String_Lsibs_elvetix_sw_belrator_implementation_utils_CONST_EnumSdkEnv_Lsibs_elvetix_sw_belrator_api_BELRATORInitListener_ == IntPtr.Zero)
				id_init_Ljava_lang_String_Lsibs_elvetix_sw_belrator_implementation_utils_CONST_EnumSdkEnv_Lsibs_elvetix_sw_belrator_api_BELRATORInitListener_ = JNIEnv.GetMethodID (class_ref, "init", "(Ljava/lang/String;Lsibs/elvetix/sw/belrator/implementation/utils/CONST$EnumSdkEnv;Lsibs/elvetix/sw/belrator/api/BELRATORInitListener;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod  (Handle, id_init_Ljava_lang_String_Lsibs_elvetix_sw_belrator_implementation_utils_CONST_EnumSdkEnv_Lsibs_elvetix_sw_belrator_api_BELRATORInitListener_, __args);
			// The single string reference is released right after the call returns.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Cached delegate of shape _JniMarshal_PPL_Z: one object reference in, a boolean out.
		/// </summary>
		static Delegate? cb_isDefaultMBHCE_Landroid_app_Activity_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first call and returns the cached one after that.
		/// </summary>
		static Delegate GetIsDefaultMBHCE_Landroid_app_Activity_Handler ()
		{
			if (cb_isDefaultMBHCE_Landroid_app_Activity_ == null)
				cb_isDefaultMBHCE_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsDefaultMBHCE_Landroid_app_Activity_);
			return cb_isDefaultMBHCE_Landroid_app_Activity_;
		}

		/// <summary>
		/// Wraps the Activity handle as Android.App.Activity without ownership transfer and returns
		/// the managed bool to Java unchanged.
		/// </summary>
		static bool n_IsDefaultMBHCE_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService? __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.App.Activity? p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsDefaultMBHCE (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Id looked up with the descriptor (Landroid/app/Activity;)Z: one Activity in, one boolean
		/// out.
		/// </summary>
		IntPtr id_isDefaultMBHCE_Landroid_app_Activity_;
		/// <summary>
		/// The Activity goes across by handle, and CallBooleanMethod yields the Java boolean
		/// directly as the result. No cleanup is needed because no local reference is created.
		/// </summary>
		public unsafe bool IsDefaultMBHCE (global::Android.App.Activity? p0)
		{
			if (id_isDefaultMBHCE_Landroid_app_Activity_ == IntPtr.Zero)
				id_isDefaultMBHCE_Landroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "isDefaultMBHCE", "(Landroid/app/Activity;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			bool __ret = JNIEnv.CallBooleanMethod  (Handle, id_isDefaultMBHCE_Landroid_app_Activity_, __args);
			return __ret;
		}

		/// <summary>
		/// Cached delegate of shape _JniMarshal_PPZL_V: a boolean, then an object reference, and no
		/// result.
		/// </summary>
		static Delegate? cb_managementMBHCE_ZLandroid_app_Activity_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first call and returns the cached one after that.
		/// </summary>
		static Delegate GetManagementMBHCE_ZLandroid_app_Activity_Handler ()
		{
			if (cb_managementMBHCE_ZLandroid_app_Activity_ == null)
				cb_managementMBHCE_ZLandroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZL_V) n_ManagementMBHCE_ZLandroid_app_Activity_);
			return cb_managementMBHCE_ZLandroid_app_Activity_;
		}

		/// <summary>
		/// The boolean arrives as a plain value; only the Activity handle needs wrapping before the
		/// call is forwarded.
		/// </summary>
		static void n_ManagementMBHCE_ZLandroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
		{
			global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService? __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.App.Activity? p1 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.ManagementMBHCE (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Id looked up with the descriptor (ZLandroid/app/Activity;)V, boolean first and Activity
		/// second.
		/// </summary>
		IntPtr id_managementMBHCE_ZLandroid_app_Activity_;
		/// <summary>
		/// A primitive and an object share one JValue array. Index 0 holds the boolean and index 1
		/// the Activity handle, matching the Z-then-L order of the descriptor.
		/// </summary>
		public unsafe void ManagementMBHCE (bool p0, global::Android.App.Activity? p1)
		{
			if (id_managementMBHCE_ZLandroid_app_Activity_ == IntPtr.Zero)
				id_managementMBHCE_ZLandroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "managementMBHCE", "(ZLandroid/app/Activity;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_managementMBHCE_ZLandroid_app_Activity_, __args);
		}

		/// <summary>
		/// Cached delegate of shape _JniMarshal_PPLL_V: two object references, here a string and a
		/// listener.
		/// </summary>
		static Delegate? cb_parseQRCodeInfo_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORQRCodePaymentListener_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first call and returns the cached one after that.
		/// </summary>
		static Delegate GetParseQRCodeInfo_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORQRCodePaymentListener_Handler ()
		{
			if (cb_parseQRCodeInfo_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORQRCodePaymentListener_ == null)
				cb_parseQRCodeInfo_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORQRCodePaymentListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ParseQRCodeInfo_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORQRCodePaymentListener_);
			return cb_parseQRCodeInfo_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORQRCodePaymentListener_;
		}

		/// <summary>
		/// Converts the string, wraps the second handle as IBELRATORQRCodePaymentListener, and
		/// forwards both.
		/// </summary>
		static void n_ParseQRCodeInfo_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORQRCodePaymentListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService? __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORQRCodePaymentListener? p1 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORQRCodePaymentListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.ParseQRCodeInfo (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Id looked up with a descriptor of one string and the QR code payment listener type,
		/// returning void.
		/// </summary>
		IntPtr id_parseQRCodeInfo_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORQRCodePaymentListener_;
		/// <summary>
		/// p0 becomes a Java string that is released after the call, and the listener goes by
		/// handle. RegisterQRCodePayment takes the same listener interface.
		/// </summary>
		public unsafe void ParseQRCodeInfo (string p0, global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORQRCodePaymentListener? p1)
		{
			if (id_parseQRCodeInfo_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORQRCodePaymentListener_ == IntPtr.Zero)
				id_parseQRCodeInfo_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORQRCodePaymentListener_ = JNIEnv.GetMethodID (class_ref, "parseQRCodeInfo", "(Ljava/lang/String;Lsibs/elvetix/sw/belrator/api/BELRATORQRCodePaymentListener;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_parseQRCodeInfo_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORQRCodePaymentListener_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Cached delegate of shape _JniMarshal_PPLLLLLL_V: six object references, five strings and
		/// a listener.
		/// </summary>
		static Delegate? cb_register_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRegisterListener_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first call and returns the cached one after that.
		/// </summary>
		static Delegate GetRegister_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRegisterListener_Handler ()
		{
			if (cb_register_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRegisterListener_ == null)
				cb_register_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRegisterListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLLL_V) n_Register_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRegisterListener_);
			return cb_register_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRegisterListener_;
		}

		/// <summary>
		/// The five string handles become managed strings in order p0 to p4, then the listener p5
		/// is wrapped, all without taking ownership.
		/// </summary>
		static void n_Register_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRegisterListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4, IntPtr native_p5)
		{
			global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService? __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			string? p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			string? p4 = JNIEnv.GetString (native_p4, JniHandleOwnership.DoNotTransfer);
			global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORRegisterListener? p5 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORRegisterListener> (native_p5, JniHandleOwnership.DoNotTransfer);
			__this.Register (p0, p1, p2, p3, p4, p5);
		}
#pragma warning restore 0169

		/// <summary>
		/// Id looked up with a descriptor of five strings followed by the register listener type,
		/// returning void.
		/// </summary>
		IntPtr id_register_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRegisterListener_;
		/// <summary>
		/// This method has the most string arguments in the class: five NewString calls, each
		/// paired with one DeleteLocalRef after the call. Adding a string parameter needs both a
		/// creation and a delete, plus a larger array.
		/// </summary>
		public unsafe void Register (string p0, string p1, string p2, string p3, string p4, global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORRegisterListener? p5)
		{
			if (id_register_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRegisterListener_ == IntPtr.Zero)
				id_register_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRegisterListener_ = JNIEnv.GetMethodID (class_ref, "register", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lsibs/elvetix/sw/belrator/api/BELRATORRegisterListener;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			// Six slots for six Java parameters, with the listener p5 last at index 5.
			JValue* __args = stackalloc JValue [6];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			__args [4] = new JValue (native_p4);
			__args [5] = new JValue (p5);
			JNIEnv.CallVoidMethod  (Handle, id_register_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRegisterListener_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
			JNIEnv.DeleteLocalRef (native_p4);
		}

		/// <summary>
		/// Cached delegate for registerOnSDKListener, of the one-object shape _JniMarshal_PPL_V.
		/// </summary>
		static Delegate? cb_registerOnSDKListener_Lsibs_elvetix_sw_belrator_api_BELRATORContactlessPaymentListener_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first call and returns the cached one after that.
		/// </summary>
		static Delegate GetRegisterOnSDKListener_Lsibs_elvetix_sw_belrator_api_BELRATORContactlessPaymentListener_Handler ()
		{
			if (cb_registerOnSDKListener_Lsibs_elvetix_sw_belrator_api_BELRATORContactlessPaymentListener_ == null)
				cb_registerOnSDKListener_Lsibs_elvetix_sw_belrator_api_BELRATORContactlessPaymentListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RegisterOnSDKListener_Lsibs_elvetix_sw_belrator_api_BELRATORContactlessPaymentListener_);
			return cb_registerOnSDKListener_Lsibs_elvetix_sw_belrator_api_BELRATORContactlessPaymentListener_;
		}

		/// <summary>
		/// Wraps the handle as IBELRATORContactlessPaymentListener without ownership transfer and
		/// forwards it.
		/// </summary>
		static void n_RegisterOnSDKListener_Lsibs_elvetix_sw_belrator_api_BELRATORContactlessPaymentListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService? __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORContactlessPaymentListener? p0 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORContactlessPaymentListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RegisterOnSDKListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Id looked up with a descriptor whose only parameter is the contactless payment listener
		/// type.
		/// </summary>
		IntPtr id_registerOnSDKListener_Lsibs_elvetix_sw_belrator_api_BELRATORContactlessPaymentListener_;
		/// <summary>
		/// Passes the listener's existing handle to Java. This wrapper neither retains nor releases
		/// the listener; whether Java keeps it after the call is decided on the Java side.
		/// </summary>
		public unsafe void RegisterOnSDKListener (global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORContactlessPaymentListener? p0)
		{
			if (id_registerOnSDKListener_Lsibs_elvetix_sw_belrator_api_BELRATORContactlessPaymentListener_ == IntPtr.Zero)
				id_registerOnSDKListener_Lsibs_elvetix_sw_belrator_api_BELRATORContactlessPaymentListener_ = JNIEnv.GetMethodID (class_ref, "registerOnSDKListener", "(Lsibs/elvetix/sw/belrator/api/BELRATORContactlessPaymentListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_registerOnSDKListener_Lsibs_elvetix_sw_belrator_api_BELRATORContactlessPaymentListener_, __args);
		}

		/// <summary>
		/// Cached delegate of shape _JniMarshal_PPLLLL_V: three strings and a listener.
		/// </summary>
		static Delegate? cb_registerQRCodePayment_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORQRCodePaymentListener_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first call and returns the cached one after that.
		/// </summary>
		static Delegate GetRegisterQRCodePayment_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORQRCodePaymentListener_Handler ()
		{
			if (cb_registerQRCodePayment_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORQRCodePaymentListener_ == null)
				cb_registerQRCodePayment_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORQRCodePaymentListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_RegisterQRCodePayment_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORQRCodePaymentListener_);
			return cb_registerQRCodePayment_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORQRCodePaymentListener_;
		}

		/// <summary>
		/// Converts the three strings in order and wraps the last handle as
		/// IBELRATORQRCodePaymentListener.
		/// </summary>
		static void n_RegisterQRCodePayment_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORQRCodePaymentListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService? __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORQRCodePaymentListener? p3 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORQRCodePaymentListener> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.RegisterQRCodePayment (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Id looked up with a descriptor of three strings followed by the QR code payment
		/// listener, returning void.
		/// </summary>
		IntPtr id_registerQRCodePayment_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORQRCodePaymentListener_;
		/// <summary>
		/// Three strings become Java strings that are deleted after the call, and the listener p3
		/// goes by handle at index 3.
		/// </summary>
		public unsafe void RegisterQRCodePayment (string p0, string p1, string p2, global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORQRCodePaymentListener? p3)
		{
			if (id_registerQRCodePayment_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORQRCodePaymentListener_ == IntPtr.Zero)
				id_registerQRCodePayment_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORQRCodePaymentListener_ = JNIEnv.GetMethodID (class_ref, "registerQRCodePayment", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lsibs/elvetix/sw/belrator/api/BELRATORQRCodePaymentListener;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			JNIEnv.CallVoidMethod  (Handle, id_registerQRCodePayment_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORQRCodePaymentListener_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Cached delegate for registerQRCodeUnlockATM, with the same four-object shape as
		/// registerQRCodePayment.
		/// </summary>
		static Delegate? cb_registerQRCodeUnlockATM_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORQRCodeUnlockATMListener_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first call and returns the cached one after that.
		/// </summary>
		static Delegate GetRegisterQRCodeUnlockATM_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORQRCodeUnlockATMListener_Handler ()
		{
			if (cb_registerQRCodeUnlockATM_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORQRCodeUnlockATMListener_ == null)
				cb_registerQRCodeUnlockATM_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORQRCodeUnlockATMListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_RegisterQRCodeUnlockATM_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORQRCodeUnlockATMListener_);
			return cb_registerQRCodeUnlockATM_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORQRCodeUnlockATMListener_;
		}

		/// <summary>
		/// Converts the three strings and wraps the last handle as IBELRATORQRCodeUnlockATMListener
		/// before forwarding.
		/// </summary>
		static void n_RegisterQRCodeUnlockATM_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORQRCodeUnlockATMListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService? __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORQRCodeUnlockATMListener? p3 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORQRCodeUnlockATMListener> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.RegisterQRCodeUnlockATM (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Id looked up with a descriptor ending in the unlock listener type. It is a separate id
		/// from registerQRCodePayment's because the Java method differs.
		/// </summary>
		IntPtr id_registerQRCodeUnlockATM_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORQRCodeUnlockATMListener_;
		/// <summary>
		/// Same layout as RegisterQRCodePayment, three strings and a listener, but bound to a
		/// different Java method and listener type: three local string references are created and
		/// released around the call.
		/// </summary>
		public unsafe void RegisterQRCodeUnlockATM (string p0, string p1, string p2, global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORQRCodeUnlockATMListener? p3)
		{
			if (id_registerQRCodeUnlockATM_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORQRCodeUnlockATMListener_ == IntPtr.Zero)
				id_registerQRCodeUnlockATM_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORQRCodeUnlockATMListener_ = JNIEnv.GetMethodID (class_ref, "registerQRCodeUnlockATM", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lsibs/elvetix/sw/belrator/api/BELRATORQRCodeUnlockATMListener;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			JNIEnv.CallVoidMethod  (Handle, id_registerQRCodeUnlockATM_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORQRCodeUnlockATMListener_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Cached delegate for rejectFinancialOperation, of shape _JniMarshal_PPLLLL_V.
		/// </summary>
		static Delegate? cb_rejectFinancialOperation_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATOROperationListener_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first call and returns the cached one after that.
		/// </summary>
		static Delegate GetRejectFinancialOperation_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATOROperationListener_Handler ()
		{
			if (cb_rejectFinancialOperation_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATOROperationListener_ == null)
				cb_rejectFinancialOperation_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATOROperationListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_RejectFinancialOperation_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATOROperationListener_);
			return cb_rejectFinancialOperation_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATOROperationListener_;
		}

		/// <summary>
		/// Reads three strings and wraps the last handle as IBELRATOROperationListener, the same
		/// listener type ConfirmFinancialOperation receives.
		/// </summary>
		static void n_RejectFinancialOperation_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATOROperationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService? __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATOROperationListener? p3 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATOROperationListener> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.RejectFinancialOperation (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Id looked up with a descriptor of three strings followed by the operation listener,
		/// returning void.
		/// </summary>
		IntPtr id_rejectFinancialOperation_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATOROperationListener_;
		/// <summary>
		/// Takes three strings where ConfirmFinancialOperation takes four, so the array has four
		/// slots and three string references are deleted after the call.
		/// </summary>
		public unsafe void RejectFinancialOperation (string p0, string p1, string p2, global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATOROperationListener? p3)
		{
			if (id_rejectFinancialOperation_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATOROperationListener_ == IntPtr.Zero)
				id_rejectFinancialOperation_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATOROperationListener_ = JNIEnv.GetMethodID (class_ref, "rejectFinancialOperation", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lsibs/elvetix/sw/belrator/api/BELRATOROperationListener;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			JNIEnv.CallVoidMethod  (Handle, id_rejectFinancialOperation_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATOROperationListener_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Cached delegate for rejectStrongAuthentication, of shape _JniMarshal_PPLLL_V.
		/// </summary>
		static Delegate? cb_rejectStrongAuthentication_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRejectStrongAuthenticationListener_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first call and returns the cached one after that.
		/// </summary>
		static Delegate GetRejectStrongAuthentication_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRejectStrongAuthenticationListener_Handler ()
		{
			if (cb_rejectStrongAuthentication_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRejectStrongAuthenticationListener_ == null)
				cb_rejectStrongAuthentication_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRejectStrongAuthenticationListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_RejectStrongAuthentication_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRejectStrongAuthenticationListener_);
			return cb_rejectStrongAuthentication_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRejectStrongAuthenticationListener_;
		}

		/// <summary>
		/// Converts two strings and wraps the third handle as
		/// IBELRATORRejectStrongAuthenticationListener.
		/// </summary>
		static void n_RejectStrongAuthentication_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRejectStrongAuthenticationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService? __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORRejectStrongAuthenticationListener? p2 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORRejectStrongAuthenticationListener> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.RejectStrongAuthentication (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Id looked up with a descriptor of two strings followed by the reject listener type.
		/// </summary>
		IntPtr id_rejectStrongAuthentication_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRejectStrongAuthenticationListener_;
		/// <summary>
		/// Unlike ConfirmStrongAuthentication, there is no AuthenticationData argument, so both
		/// string slots come first and the listener sits at index 2.
		/// </summary>
		public unsafe void RejectStrongAuthentication (string p0, string p1, global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORRejectStrongAuthenticationListener? p2)
		{
			if (id_rejectStrongAuthentication_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRejectStrongAuthenticationListener_ == IntPtr.Zero)
				id_rejectStrongAuthentication_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRejectStrongAuthenticationListener_ = JNIEnv.GetMethodID (class_ref, "rejectStrongAuthentication", "(Ljava/lang/String;Ljava/lang/String;Lsibs/elvetix/sw/belrator/api/BELRATORRejectStrongAuthenticationListener;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod  (Handle, id_rejectStrongAuthentication_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRejectStrongAuthenticationListener_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Cached delegate of shape _JniMarshal_PPLLLLLLL_V: seven object references, the longest
		/// in this class. The two Integer parameters count as objects.
		/// </summary>
		static Delegate? cb_requestVALMELIXDonation_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Integer_Ljava_lang_Integer_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRequestVALMELIXDonationListener_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first call and returns the cached one after that.
		/// </summary>
		static Delegate GetRequestVALMELIXDonation_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Integer_Ljava_lang_Integer_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRequestVALMELIXDonationListener_Handler ()
		{
			if (cb_requestVALMELIXDonation_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Integer_Ljava_lang_Integer_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRequestVALMELIXDonationListener_ == null)
				cb_requestVALMELIXDonation_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Integer_Ljava_lang_Integer_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRequestVALMELIXDonationListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLLLL_V) n_RequestVALMELIXDonation_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Integer_Ljava_lang_Integer_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRequestVALMELIXDonationListener_);
			return cb_requestVALMELIXDonation_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Integer_Ljava_lang_Integer_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRequestVALMELIXDonationListener_;
		}

		/// <summary>
		/// p3 and p4 arrive as java.lang.Integer objects and stay Java.Lang.Integer wrappers, so a
		/// null from Java reaches the managed method as null instead of being turned into a number.
		/// </summary>
		static void n_RequestVALMELIXDonation_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Integer_Ljava_lang_Integer_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRequestVALMELIXDonationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4, IntPtr native_p5, IntPtr native_p6)
		{
			global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService? __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Integer? p3 = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_p3, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Integer? p4 = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_p4, JniHandleOwnership.DoNotTransfer);
			string? p5 = JNIEnv.GetString (native_p5, JniHandleOwnership.DoNotTransfer);
			global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORRequestVALMELIXDonationListener? p6 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORRequestVALMELIXDonationListener> (native_p6, JniHandleOwnership.DoNotTransfer);
			__this.RequestVALMELIXDonation (p0, p1, p2, p3, p4, p5, p6);
		}
#pragma warning restore 0169

		/// <summary>
		/// The descriptor uses Ljava/lang/Integer; for the fourth and fifth parameters, the boxed
		/// type rather than the primitive I.
		/// </summary>
		IntPtr id_requestVALMELIXDonation_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Integer_Ljava_lang_Integer_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRequestVALMELIXDonationListener_;
		/// <summary>
		/// Only positions 0, 1, 2 and 5 are strings and get new Java strings. The native_ names
		/// keep their parameter positions, which is why native_p5 follows native_p2; all four are
		/// deleted after the call.
		/// </summary>
		public unsafe void RequestVALMELIXDonation (string p0, string p1, string p2, global::Java.Lang.Integer? p3, global::Java.Lang.Integer? p4, string p5, global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORRequestVALMELIXDonationListener? p6)
		{
			if (id_requestVALMELIXDonation_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Integer_Ljava_lang_Integer_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRequestVALMELIXDonationListener_ == IntPtr.Zero)
				id_requestVALMELIXDonation_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Integer_Ljava_lang_Integer_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRequestVALMELIXDonationListener_ = JNIEnv.GetMethodID (class_ref, "requestVALMELIXDonation", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Integer;Ljava/lang/Integer;Ljava/lang/String;Lsibs/elvetix/sw/belrator/api/BELRATORRequestVALMELIXDonationListener;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p5 = JNIEnv.NewString (p5);
			JValue* __args = stackalloc JValue [7];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			// The Integer wrappers go in by their existing handles and need no delete. A caller
			// with a plain int must box it into Java.Lang.Integer to match the parameter type.
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			__args [5] = new JValue (native_p5);
			__args [6] = new JValue (p6);
			JNIEnv.CallVoidMethod  (Handle, id_requestVALMELIXDonation_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Integer_Ljava_lang_Integer_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRequestVALMELIXDonationListener_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p5);
		}

		/// <summary>
		/// Cached delegate for requestStrongAuthentication, of shape _JniMarshal_PPLLLL_V.
		/// </summary>
		static Delegate? cb_requestStrongAuthentication_Ljava_lang_String_Ljava_lang_String_Landroid_content_Context_Lsibs_elvetix_sw_belrator_api_BELRATORRequestStrongAuthenticationListener_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first call and returns the cached one after that.
		/// </summary>
		static Delegate GetRequestStrongAuthentication_Ljava_lang_String_Ljava_lang_String_Landroid_content_Context_Lsibs_elvetix_sw_belrator_api_BELRATORRequestStrongAuthenticationListener_Handler ()
		{
			if (cb_requestStrongAuthentication_Ljava_lang_String_Ljava_lang_String_Landroid_content_Context_Lsibs_elvetix_sw_belrator_api_BELRATORRequestStrongAuthenticationListener_ == null)
				cb_requestStrongAuthentication_Ljava_lang_String_Ljava_lang_String_Landroid_content_Context_Lsibs_elvetix_sw_belrator_api_BELRATORRequestStrongAuthenticationListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_RequestStrongAuthentication_Ljava_lang_String_Ljava_lang_String_Landroid_content_Context_Lsibs_elvetix_sw_belrator_api_BELRATORRequestStrongAuthenticationListener_);
			return cb_requestStrongAuthentication_Ljava_lang_String_Ljava_lang_String_Landroid_content_Context_Lsibs_elvetix_sw_belrator_api_BELRATORRequestStrongAuthenticationListener_;
		}

		/// <summary>
		/// Converts two strings, then wraps the Context handle and the listener handle through
		/// GetObject, all without taking ownership.
		/// </summary>
		static void n_RequestStrongAuthentication_Ljava_lang_String_Ljava_lang_String_Landroid_content_Context_Lsibs_elvetix_sw_belrator_api_BELRATORRequestStrongAuthenticationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService? __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context? p2 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORRequestStrongAuthenticationListener? p3 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORRequestStrongAuthenticationListener> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.RequestStrongAuthentication (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Id looked up with a descriptor of two strings, android/content/Context, and the request
		/// listener type.
		/// </summary>
		IntPtr id_requestStrongAuthentication_Ljava_lang_String_Ljava_lang_String_Landroid_content_Context_Lsibs_elvetix_sw_belrator_api_BELRATORRequestStrongAuthenticationListener_;
		/// <summary>
		/// Two strings become Java strings that are released after the call. The Context and the
		/// listener are passed by handle and need no cleanup.
		/// </summary>
		public unsafe void RequestStrongAuthentication (string p0, string p1, global::Android.Content.Context? p2, global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORRequestStrongAuthenticationListener? p3)
		{
			if (id_requestStrongAuthentication_Ljava_lang_String_Ljava_lang_String_Landroid_content_Context_Lsibs_elvetix_sw_belrator_api_BELRATORRequestStrongAuthenticationListener_ == IntPtr.Zero)
				id_requestStrongAuthentication_Ljava_lang_String_Ljava_lang_String_Landroid_content_Context_Lsibs_elvetix_sw_belrator_api_BELRATORRequestStrongAuthenticationListener_ = JNIEnv.GetMethodID (class_ref, "requestStrongAuthentication", "(Ljava/lang/String;Ljava/lang/String;Landroid/content/Context;Lsibs/elvetix/sw/belrator/api/BELRATORRequestStrongAuthenticationListener;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			JNIEnv.CallVoidMethod  (Handle, id_requestStrongAuthentication_Ljava_lang_String_Ljava_lang_String_Landroid_content_Context_Lsibs_elvetix_sw_belrator_api_BELRATORRequestStrongAuthenticationListener_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Cached delegate for requestStrongAuthenticationWithoutPopup, of shape
		/// _JniMarshal_PPLLL_V.
		/// </summary>
		static Delegate? cb_requestStrongAuthenticationWithoutPopup_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRequestStrongAuthenticationWithoutPopupListener_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first call and returns the cached one after that.
		/// </summary>
		static Delegate GetRequestStrongAuthenticationWithoutPopup_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRequestStrongAuthenticationWithoutPopupListener_Handler ()
		{
			if (cb_requestStrongAuthenticationWithoutPopup_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRequestStrongAuthenticationWithoutPopupListener_ == null)
				cb_requestStrongAuthenticationWithoutPopup_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRequestStrongAuthenticationWithoutPopupListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_RequestStrongAuthenticationWithoutPopup_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRequestStrongAuthenticationWithoutPopupListener_);
			return cb_requestStrongAuthenticationWithoutPopup_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRequestStrongAuthenticationWithoutPopupListener_;
		}

		/// <summary>
		/// Converts the two strings and wraps the listener; there is no Context argument here.
		/// </summary>
		static void n_RequestStrongAuthenticationWithoutPopup_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRequestStrongAuthenticationWithoutPopupListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService? __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORRequestStrongAuthenticationWithoutPopupListener? p2 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORRequestStrongAuthenticationWithoutPopupListener> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.RequestStrongAuthenticationWithoutPopup (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Id looked up with a descriptor of two strings and the without-popup listener type.
		/// </summary>
		IntPtr id_requestStrongAuthenticationWithoutPopup_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRequestStrongAuthenticationWithoutPopupListener_;
		/// <summary>
		/// Same strings and listener pattern as RequestStrongAuthentication minus the Context, so
		/// the array has three slots and two string references are released after the call.
		/// </summary>
		public unsafe void RequestStrongAuthenticationWithoutPopup (string p0, string p1, global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORRequestStrongAuthenticationWithoutPopupListener? p2)
		{
			if (id_requestStrongAuthenticationWithoutPopup_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRequestStrongAuthenticationWithoutPopupListener_ == IntPtr.Zero)
				id_requestStrongAuthenticationWithoutPopup_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRequestStrongAuthenticationWithoutPopupListener_ = JNIEnv.GetMethodID (class_ref, "requestStrongAuthenticationWithoutPopup", "(Ljava/lang/String;Ljava/lang/String;Lsibs/elvetix/sw/belrator/api/BELRATORRequestStrongAuthenticationWithoutPopupListener;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod  (Handle, id_requestStrongAuthenticationWithoutPopup_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRequestStrongAuthenticationWithoutPopupListener_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Cached delegate for searchPaymentsEntities, of shape _JniMarshal_PPLL_V.
		/// </summary>
		static Delegate? cb_searchPaymentsEntities_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORSearchPaymentsEntitiesListener_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first call and returns the cached one after that.
		/// </summary>
		static Delegate GetSearchPaymentsEntities_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORSearchPaymentsEntitiesListener_Handler ()
		{
			if (cb_searchPaymentsEntities_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORSearchPaymentsEntitiesListener_ == null)
				cb_searchPaymentsEntities_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORSearchPaymentsEntitiesListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SearchPaymentsEntities_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORSearchPaymentsEntitiesListener_);
			return cb_searchPaymentsEntities_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORSearchPaymentsEntitiesListener_;
		}

		/// <summary>
		/// Converts the string and wraps the handle as IBELRATORSearchPaymentsEntitiesListener.
		/// </summary>
		static void n_SearchPaymentsEntities_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORSearchPaymentsEntitiesListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService? __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORSearchPaymentsEntitiesListener? p1 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORSearchPaymentsEntitiesListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SearchPaymentsEntities (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Id looked up with a descriptor of one string and the search listener type.
		/// </summary>
		IntPtr id_searchPaymentsEntities_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORSearchPaymentsEntitiesListener_;
		/// <summary>
		/// One string is created and deleted around the call, and the listener travels by handle.
		/// </summary>
		public unsafe void SearchPaymentsEntities (string p0, global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORSearchPaymentsEntitiesListener? p1)
		{
			if (id_searchPaymentsEntities_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORSearchPaymentsEntitiesListener_ == IntPtr.Zero)
				id_searchPaymentsEntities_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORSearchPaymentsEntitiesListener_ = JNIEnv.GetMethodID (class_ref, "searchPaymentsEntities", "(Ljava/lang/String;Lsibs/elvetix/sw/belrator/api/BELRATORSearchPaymentsEntitiesListener;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_searchPaymentsEntities_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORSearchPaymentsEntitiesListener_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Cached delegate for searchPendingOperations, of shape _JniMarshal_PPLLL_V.
		/// </summary>
		static Delegate? cb_searchPendingOperations_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORPendingOperationsListener_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first call and returns the cached one after that.
		/// </summary>
		static Delegate GetSearchPendingOperations_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORPendingOperationsListener_Handler ()
		{
			if (cb_searchPendingOperations_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORPendingOperationsListener_ == null)
				cb_searchPendingOperations_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORPendingOperationsListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_SearchPendingOperations_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORPendingOperationsListener_);
			return cb_searchPendingOperations_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORPendingOperationsListener_;
		}

		/// <summary>
		/// Converts two strings and wraps the third handle as IBELRATORPendingOperationsListener.
		/// </summary>
		static void n_SearchPendingOperations_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORPendingOperationsListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService? __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORPendingOperationsListener? p2 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORPendingOperationsListener> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.SearchPendingOperations (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Id looked up with a descriptor of two strings followed by the pending operations
		/// listener.
		/// </summary>
		IntPtr id_searchPendingOperations_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORPendingOperationsListener_;
		/// <summary>
		/// Two string references are made for p0 and p1 and released after the call; the listener
		/// sits at index 2.
		/// </summary>
		public unsafe void SearchPendingOperations (string p0, string p1, global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORPendingOperationsListener? p2)
		{
			if (id_searchPendingOperations_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORPendingOperationsListener_ == IntPtr.Zero)
				id_searchPendingOperations_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORPendingOperationsListener_ = JNIEnv.GetMethodID (class_ref, "searchPendingOperations", "(Ljava/lang/String;Ljava/lang/String;Lsibs/elvetix/sw/belrator/api/BELRATORPendingOperationsListener;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod  (Handle, id_searchPendingOperations_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORPendingOperationsListener_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Cached delegate for selectCardforContactlessPayment, of shape _JniMarshal_PPLL_V.
		/// </summary>
		static Delegate? cb_selectCardforContactlessPayment_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORSetCardForContactlessPaymentListener_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first call and returns the cached one after that.
		/// </summary>
		static Delegate GetSelectCardforContactlessPayment_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORSetCardForContactlessPaymentListener_Handler ()
		{
			if (cb_selectCardforContactlessPayment_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORSetCardForContactlessPaymentListener_ == null)
				cb_selectCardforContactlessPayment_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORSetCardForContactlessPaymentListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SelectCardforContactlessPayment_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORSetCardForContactlessPaymentListener_);
			return cb_selectCardforContactlessPayment_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORSetCardForContactlessPaymentListener_;
		}

		/// <summary>
		/// Converts the string and wraps the handle as
		/// IBELRATORSetCardForContactlessPaymentListener.
		/// </summary>
		static void n_SelectCardforContactlessPayment_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORSetCardForContactlessPaymentListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService? __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORSetCardForContactlessPaymentListener? p1 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORSetCardForContactlessPaymentListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SelectCardforContactlessPayment (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance id. The Java method name spells "for" in lower case, and the name passed to
		/// GetMethodID must keep that spelling because JNI lookups are case-sensitive.
		/// </summary>
		IntPtr id_selectCardforContactlessPayment_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORSetCardForContactlessPaymentListener_;
		/// <summary>
		/// One string goes across as a new Java string that is released after the call; the
		/// listener is passed by handle.
		/// </summary>
		public unsafe void SelectCardforContactlessPayment (string p0, global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORSetCardForContactlessPaymentListener? p1)
		{
			if (id_selectCardforContactlessPayment_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORSetCardForContactlessPaymentListener_ == IntPtr.Zero)
				id_selectCardforContactlessPayment_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORSetCardForContactlessPaymentListener_ = JNIEnv.GetMethodID (class_ref, "selectCardforContactlessPayment", "(Ljava/lang/String;Lsibs/elvetix/sw/belrator/api/BELRATORSetCardForContactlessPaymentListener;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_selectCardforContactlessPayment_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORSetCardForContactlessPaymentListener_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Cached delegate for setPINMBWAY, of the one-object shape _JniMarshal_PPL_V, where the
		/// object is a string.
		/// </summary>
		static Delegate? cb_setPINMBWAY_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first call and returns the cached one after that.
		/// </summary>
		static Delegate GetSetPINMBWAY_Ljava_lang_String_Handler ()
		{
			if (cb_setPINMBWAY_Ljava_lang_String_ == null)
				cb_setPINMBWAY_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPINMBWAY_Ljava_lang_String_);
			return cb_setPINMBWAY_Ljava_lang_String_;
		}

		/// <summary>
		/// The only argument is a string, copied without taking ownership; there is no listener.
		/// </summary>
		static void n_SetPINMBWAY_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService? __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetPINMBWAY (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Id looked up with the descriptor (Ljava/lang/String;)V.
		/// </summary>
		IntPtr id_setPINMBWAY_Ljava_lang_String_;
		/// <summary>
		/// Takes no listener and returns nothing, so the call has no result path back to managed
		/// code.
		/// </summary>
		public unsafe void SetPINMBWAY (string p0)
		{
			if (id_setPINMBWAY_Ljava_lang_String_ == IntPtr.Zero)
				id_setPINMBWAY_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setPINMBWAY", "(Ljava/lang/String;)V");
			// The string's local reference is released as soon as the call returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_setPINMBWAY_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Cached delegate for syncCards, of shape _JniMarshal_PPLL_V.
		/// </summary>
		static Delegate? cb_syncCards_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORSyncCardListener_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first call and returns the cached one after that.
		/// </summary>
		static Delegate GetSyncCards_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORSyncCardListener_Handler ()
		{
			if (cb_syncCards_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORSyncCardListener_ == null)
				cb_syncCards_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORSyncCardListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SyncCards_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORSyncCardListener_);
			return cb_syncCards_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORSyncCardListener_;
		}

		/// <summary>
		/// Converts the string and wraps the handle as IBELRATORSyncCardListener before forwarding
		/// both.
		/// </summary>
		static void n_SyncCards_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORSyncCardListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService? __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IMBWayService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORSyncCardListener? p1 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORSyncCardListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SyncCards (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Id looked up with a descriptor of one string and the sync listener type.
		/// </summary>
		IntPtr id_syncCards_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORSyncCardListener_;
		/// <summary>
		/// One string is created and deleted around the call, and the listener p1 travels by its
		/// existing handle at index 1.
		/// </summary>
		public unsafe void SyncCards (string p0, global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORSyncCardListener? p1)
		{
			if (id_syncCards_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORSyncCardListener_ == IntPtr.Zero)
				id_syncCards_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORSyncCardListener_ = JNIEnv.GetMethodID (class_ref, "syncCards", "(Ljava/lang/String;Lsibs/elvetix/sw/belrator/api/BELRATORSyncCardListener;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_syncCards_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORSyncCardListener_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}
