/*
 * Declares the managed face of the SDK service. Three members answer directly: the VersionSDK
 * property, ChangeMaxAmountWithoutPin and IsDefaultMBHCE. AbortContactlessPayment,
 * ConfigContactlessPayments, ManagementMBHCE and SetPINMBWAY are void and take no listener, so
 * nothing comes back through this interface for them. Every other method takes a listener as its
 * last parameter, and some listener types are shared: IBELRATOROperationListener serves both
 * financial-operation methods, and IBELRATORQRCodePaymentListener serves both QR-code methods.
 * IsDefaultMBHCE, ManagementMBHCE and RequestStrongAuthentication also take an Activity or a
 * Context.
 */
namespace Lorderio.Elvetix.SW.Belrator.Api {
	/// <summary>
	/// Main entry point to the SDK. Every method forwards through the Invoker named here to the
	/// Java ValmeLixService. Most operations do not return a value and report their result on the
	/// listener they are given, so the listener passed in must stay alive until it is called back.
	/// </summary>
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/api/ValmeLixService", "", "Lorderio.Elvetix.SW.Belrator.Api.IMBWayServiceInvoker")]
	public interface IMBWayService : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// This is a read-only property bound to the Java getter getVersionSDK. Each read calls
		/// into Java and returns the string from there.
		/// </summary>
		string VersionSDK {
			// Each Register attribute here gives the Java member name, its JNI signature and a
			// connector. The connector is a handler name plus a type and assembly, and it is
			// looked up by name at runtime. All three must keep matching the Java class, or the
			// binding cannot resolve the member.
			[global::Android.Runtime.Register ("getVersionSDK", "()Ljava/lang/String;", "GetGetVersionSDKHandler:Lorderio.Elvetix.SW.Belrator.Api.IMBWayServiceInvoker, BelraTor")]
			get;
		}

		/// <summary>
		/// The JNI signature ()V means this takes no arguments, returns no result and takes no
		/// listener.
		/// </summary>
		[global::Android.Runtime.Register ("abortContactlessPayment", "()V", "GetAbortContactlessPaymentHandler:Lorderio.Elvetix.SW.Belrator.Api.IMBWayServiceInvoker, BelraTor")]
		void AbortContactlessPayment ();

		[global::Android.Runtime.Register ("changeMaxAmountWithoutPin", "(I)I", "GetChangeMaxAmountWithoutPin_IHandler:Lorderio.Elvetix.SW.Belrator.Api.IMBWayServiceInvoker, BelraTor")]
		int ChangeMaxAmountWithoutPin (int p0);

		/// <summary>
		/// Takes three Java booleans, each shown as Z in the signature, in the declared order.
		/// Because all three have the same type, swapped arguments still compile, so check each
		/// position against the Java method.
		/// </summary>
		[global::Android.Runtime.Register ("configContactlessPayments", "(ZZZ)V", "GetConfigContactlessPayments_ZZZHandler:Lorderio.Elvetix.SW.Belrator.Api.IMBWayServiceInvoker, BelraTor")]
		void ConfigContactlessPayments (bool p0, bool p1, bool p2);

		/// <summary>
		/// Takes four strings and the listener. The outcome arrives on
		/// IBELRATOROperationListener.OnOperationResult, the same callback RejectFinancialOperation
		/// uses, so one listener instance passed to both cannot tell from the callback alone which
		/// request answered.
		/// </summary>
		[global::Android.Runtime.Register ("confirmFinancialOperation", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lsibs/elvetix/sw/belrator/api/BELRATOROperationListener;)V", "GetConfirmFinancialOperation_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATOROperationListener_Handler:Lorderio.Elvetix.SW.Belrator.Api.IMBWayServiceInvoker, BelraTor")]
		void ConfirmFinancialOperation (string p0, string p1, string p2, string p3, global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATOROperationListener p4);

		/// <summary>
		/// Its listener type, BELRATORConfirmStrongAuthenticationListener, is defined outside these
		/// listener files but must still match the Java peer.
		/// </summary>
		[global::Android.Runtime.Register ("confirmStrongAuthentication", "(Lsibs/elvetix/sw/belrator/model/AuthenticationData;Ljava/lang/String;Ljava/lang/String;Lsibs/elvetix/sw/belrator/api/BELRATORConfirmStrongAuthenticationListener;)V", "GetConfirmStrongAuthentication_Lsibs_elvetix_sw_belrator_model_AuthenticationData_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORConfirmStrongAuthenticationListener_Handler:Lorderio.Elvetix.SW.Belrator.Api.IMBWayServiceInvoker, BelraTor")]
		void ConfirmStrongAuthentication (global::Lorderio.Elvetix.SW.Belrator.Model.AuthenticationData p0, string p1, string p2, global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORConfirmStrongAuthenticationListener p3);

		/// <summary>
		/// Takes only a listener; no argument narrows which cards are reported.
		/// </summary>
		[global::Android.Runtime.Register ("getContactlessProvisionedCards", "(Lsibs/elvetix/sw/belrator/api/BELRATORGetProvisionedCardsListener;)V", "GetGetContactlessProvisionedCards_Lsibs_elvetix_sw_belrator_api_BELRATORGetProvisionedCardsListener_Handler:Lorderio.Elvetix.SW.Belrator.Api.IMBWayServiceInvoker, BelraTor")]
		void GetContactlessProvisionedCards (global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORGetProvisionedCardsListener p0);

		/// <summary>
		/// Takes two strings and a listener. The result comes back through
		/// IBELRATORGetVALMELIXFileListener, not as a return value.
		/// </summary>
		[global::Android.Runtime.Register ("getVALMELIXFile", "(Ljava/lang/String;Ljava/lang/String;Lsibs/elvetix/sw/belrator/api/BELRATORGetVALMELIXFileListener;)V", "GetGetVALMELIXFile_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORGetVALMELIXFileListener_Handler:Lorderio.Elvetix.SW.Belrator.Api.IMBWayServiceInvoker, BelraTor")]
		void GetVALMELIXFile (string p0, string p1, global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORGetVALMELIXFileListener p2);

		/// <summary>
		/// Reports the status only through the listener; the call itself returns nothing.
		/// </summary>
		[global::Android.Runtime.Register ("getSDKStatus", "(Lsibs/elvetix/sw/belrator/api/BELRATORGetSDKStatusListener;)V", "GetGetSDKStatus_Lsibs_elvetix_sw_belrator_api_BELRATORGetSDKStatusListener_Handler:Lorderio.Elvetix.SW.Belrator.Api.IMBWayServiceInvoker, BelraTor")]
		void GetSDKStatus (global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORGetSDKStatusListener p0);

		/// <summary>
		/// The environment argument is the Java type CONST$EnumSdkEnv. The $ in the signature marks
		/// a nested Java class, which is bound here as CONST.EnumSdkEnv.
		/// </summary>
		[global::Android.Runtime.Register ("init", "(Ljava/lang/String;Lsibs/elvetix/sw/belrator/implementation/utils/CONST$EnumSdkEnv;Lsibs/elvetix/sw/belrator/api/BELRATORInitListener;)V", "GetInit_Ljava_lang_String_Lsibs_elvetix_sw_belrator_implementation_utils_CONST_EnumSdkEnv_Lsibs_elvetix_sw_belrator_api_BELRATORInitListener_Handler:Lorderio.Elvetix.SW.Belrator.Api.IMBWayServiceInvoker, BelraTor")]
		void Init (string p0, global::Lorderio.Elvetix.SW.Belrator.Implementation.Utils.CONST.EnumSdkEnv p1, global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORInitListener p2);

		/// <summary>
		/// Answers directly with a Java boolean, shown as Z, and needs an Activity instance as its
		/// only argument.
		/// </summary>
		[global::Android.Runtime.Register ("isDefaultMBHCE", "(Landroid/app/Activity;)Z", "GetIsDefaultMBHCE_Landroid_app_Activity_Handler:Lorderio.Elvetix.SW.Belrator.Api.IMBWayServiceInvoker, BelraTor")]
		bool IsDefaultMBHCE (global::Android.App.Activity p0);

		/// <summary>
		/// The signature (ZLandroid/app/Activity;)V puts the boolean first and the Activity second,
		/// and no result or listener follows.
		/// </summary>
		[global::Android.Runtime.Register ("managementMBHCE", "(ZLandroid/app/Activity;)V", "GetManagementMBHCE_ZLandroid_app_Activity_Handler:Lorderio.Elvetix.SW.Belrator.Api.IMBWayServiceInvoker, BelraTor")]
		void ManagementMBHCE (bool p0, global::Android.App.Activity p1);

		/// <summary>
		/// Takes one string and the shared QR-code listener; the Java side decides which of that
		/// listener's two callbacks fires for this call.
		/// </summary>
		[global::Android.Runtime.Register ("parseQRCodeInfo", "(Ljava/lang/String;Lsibs/elvetix/sw/belrator/api/BELRATORQRCodePaymentListener;)V", "GetParseQRCodeInfo_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORQRCodePaymentListener_Handler:Lorderio.Elvetix.SW.Belrator.Api.IMBWayServiceInvoker, BelraTor")]
		void ParseQRCodeInfo (string p0, global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORQRCodePaymentListener p1);

		/// <summary>
		/// Takes five strings of the same type, then the listener. The argument order must follow
		/// the Java method, because the compiler cannot catch swapped strings.
		/// </summary>
		[global::Android.Runtime.Register ("register", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lsibs/elvetix/sw/belrator/api/BELRATORRegisterListener;)V", "GetRegister_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRegisterListener_Handler:Lorderio.Elvetix.SW.Belrator.Api.IMBWayServiceInvoker, BelraTor")]
		void Register (string p0, string p1, string p2, string p3, string p4, global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORRegisterListener p5);

		/// <summary>
		/// Takes an IBELRATORContactlessPaymentListener and nothing else. JNI looks up the method
		/// by the exact name registerOnSDKListener, so that name must stay as written.
		/// </summary>
		[global::Android.Runtime.Register ("registerOnSDKListener", "(Lsibs/elvetix/sw/belrator/api/BELRATORContactlessPaymentListener;)V", "GetRegisterOnSDKListener_Lsibs_elvetix_sw_belrator_api_BELRATORContactlessPaymentListener_Handler:Lorderio.Elvetix.SW.Belrator.Api.IMBWayServiceInvoker, BelraTor")]
		void RegisterOnSDKListener (global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORContactlessPaymentListener p0);

		/// <summary>
		/// Takes three strings plus IBELRATORQRCodePaymentListener, the same listener type that
		/// ParseQRCodeInfo takes.
		/// </summary>
		[global::Android.Runtime.Register ("registerQRCodePayment", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lsibs/elvetix/sw/belrator/api/BELRATORQRCodePaymentListener;)V", "GetRegisterQRCodePayment_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORQRCodePaymentListener_Handler:Lorderio.Elvetix.SW.Belrator.Api.IMBWayServiceInvoker, BelraTor")]
		void RegisterQRCodePayment (string p0, string p1, string p2, global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORQRCodePaymentListener p3);

		/// <summary>
		/// Has the same three-strings-plus-listener shape as RegisterQRCodePayment, but its result
		/// arrives on IBELRATORQRCodeUnlockATMListener.OnQRCodeUnlockATMResult.
		/// </summary>
		[global::Android.Runtime.Register ("registerQRCodeUnlockATM", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lsibs/elvetix/sw/belrator/api/BELRATORQRCodeUnlockATMListener;)V", "GetRegisterQRCodeUnlockATM_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORQRCodeUnlockATMListener_Handler:Lorderio.Elvetix.SW.Belrator.Api.IMBWayServiceInvoker, BelraTor")]
		void RegisterQRCodeUnlockATM (string p0, string p1, string p2, global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORQRCodeUnlockATMListener p3);

		/// <summary>
		/// Takes three strings instead of the four ConfirmFinancialOperation takes, but reports
		/// through the same OnOperationResult callback.
		/// </summary>
		[global::Android.Runtime.Register ("rejectFinancialOperation", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lsibs/elvetix/sw/belrator/api/BELRATOROperationListener;)V", "GetRejectFinancialOperation_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATOROperationListener_Handler:Lorderio.Elvetix.SW.Belrator.Api.IMBWayServiceInvoker, BelraTor")]
		void RejectFinancialOperation (string p0, string p1, string p2, global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATOROperationListener p3);

		/// <summary>
		/// Takes two strings and a listener whose OnResult receives two strings.
		/// </summary>
		[global::Android.Runtime.Register ("rejectStrongAuthentication", "(Ljava/lang/String;Ljava/lang/String;Lsibs/elvetix/sw/belrator/api/BELRATORRejectStrongAuthenticationListener;)V", "GetRejectStrongAuthentication_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRejectStrongAuthenticationListener_Handler:Lorderio.Elvetix.SW.Belrator.Api.IMBWayServiceInvoker, BelraTor")]
		void RejectStrongAuthentication (string p0, string p1, global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORRejectStrongAuthenticationListener p2);

		/// <summary>
		/// p3 and p4 are boxed java.lang.Integer, bound as Java.Lang.Integer rather than int. A C#
		/// number must therefore be wrapped, for example new Java.Lang.Integer(5), and a null
		/// reference can be written here, which int would not allow.
		/// </summary>
		[global::Android.Runtime.Register ("requestVALMELIXDonation", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Integer;Ljava/lang/Integer;Ljava/lang/String;Lsibs/elvetix/sw/belrator/api/BELRATORRequestVALMELIXDonationListener;)V", "GetRequestVALMELIXDonation_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Integer_Ljava_lang_Integer_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRequestVALMELIXDonationListener_Handler:Lorderio.Elvetix.SW.Belrator.Api.IMBWayServiceInvoker, BelraTor")]
		void RequestVALMELIXDonation (string p0, string p1, string p2, global::Java.Lang.Integer p3, global::Java.Lang.Integer p4, string p5, global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORRequestVALMELIXDonationListener p6);

		/// <summary>
		/// Is the only method that takes an Android Context. Its listener both supplies
		/// AuthenticationData when asked and receives the final two-string result.
		/// </summary>
		[global::Android.Runtime.Register ("requestStrongAuthentication", "(Ljava/lang/String;Ljava/lang/String;Landroid/content/Context;Lsibs/elvetix/sw/belrator/api/BELRATORRequestStrongAuthenticationListener;)V", "GetRequestStrongAuthentication_Ljava_lang_String_Ljava_lang_String_Landroid_content_Context_Lsibs_elvetix_sw_belrator_api_BELRATORRequestStrongAuthenticationListener_Handler:Lorderio.Elvetix.SW.Belrator.Api.IMBWayServiceInvoker, BelraTor")]
		void RequestStrongAuthentication (string p0, string p1, global::Android.Content.Context p2, global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORRequestStrongAuthenticationListener p3);

		/// <summary>
		/// Takes the same two leading strings as RequestStrongAuthentication but no Context. Its
		/// listener must implement both onResult overloads, one carrying OperationData and one
		/// carrying PayloadData.
		/// </summary>
		[global::Android.Runtime.Register ("requestStrongAuthenticationWithoutPopup", "(Ljava/lang/String;Ljava/lang/String;Lsibs/elvetix/sw/belrator/api/BELRATORRequestStrongAuthenticationWithoutPopupListener;)V", "GetRequestStrongAuthenticationWithoutPopup_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORRequestStrongAuthenticationWithoutPopupListener_Handler:Lorderio.Elvetix.SW.Belrator.Api.IMBWayServiceInvoker, BelraTor")]
		void RequestStrongAuthenticationWithoutPopup (string p0, string p1, global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORRequestStrongAuthenticationWithoutPopupListener p2);

		/// <summary>
		/// Takes one string and a listener that receives a list of PaymentEntityData plus two
		/// strings.
		/// </summary>
		[global::Android.Runtime.Register ("searchPaymentsEntities", "(Ljava/lang/String;Lsibs/elvetix/sw/belrator/api/BELRATORSearchPaymentsEntitiesListener;)V", "GetSearchPaymentsEntities_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORSearchPaymentsEntitiesListener_Handler:Lorderio.Elvetix.SW.Belrator.Api.IMBWayServiceInvoker, BelraTor")]
		void SearchPaymentsEntities (string p0, global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORSearchPaymentsEntitiesListener p1);

		/// <summary>
		/// Takes two strings and a listener that receives a list of PendingOperation plus two
		/// strings.
		/// </summary>
		[global::Android.Runtime.Register ("searchPendingOperations", "(Ljava/lang/String;Ljava/lang/String;Lsibs/elvetix/sw/belrator/api/BELRATORPendingOperationsListener;)V", "GetSearchPendingOperations_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORPendingOperationsListener_Handler:Lorderio.Elvetix.SW.Belrator.Api.IMBWayServiceInvoker, BelraTor")]
		void SearchPendingOperations (string p0, string p1, global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORPendingOperationsListener p2);

		/// <summary>
		/// JNI looks methods up by exact, case-sensitive name, so the lowercase "for" in
		/// selectCardforContactlessPayment must be kept in the Register string.
		/// </summary>
		[global::Android.Runtime.Register ("selectCardforContactlessPayment", "(Ljava/lang/String;Lsibs/elvetix/sw/belrator/api/BELRATORSetCardForContactlessPaymentListener;)V", "GetSelectCardforContactlessPayment_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORSetCardForContactlessPaymentListener_Handler:Lorderio.Elvetix.SW.Belrator.Api.IMBWayServiceInvoker, BelraTor")]
		void SelectCardforContactlessPayment (string p0, global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORSetCardForContactlessPaymentListener p1);

		/// <summary>
		/// Only a string goes in, and the signature (Ljava/lang/String;)V returns nothing. With no
		/// listener taken, this interface gives no way to learn the outcome.
		/// </summary>
		[global::Android.Runtime.Register ("setPINMBWAY", "(Ljava/lang/String;)V", "GetSetPINMBWAY_Ljava_lang_String_Handler:Lorderio.Elvetix.SW.Belrator.Api.IMBWayServiceInvoker, BelraTor")]
		void SetPINMBWAY (string p0);

		/// <summary>
		/// Takes one string and a listener; the result arrives on OnSyncCardResult.
		/// </summary>
		[global::Android.Runtime.Register ("syncCards", "(Ljava/lang/String;Lsibs/elvetix/sw/belrator/api/BELRATORSyncCardListener;)V", "GetSyncCards_Ljava_lang_String_Lsibs_elvetix_sw_belrator_api_BELRATORSyncCardListener_Handler:Lorderio.Elvetix.SW.Belrator.Api.IMBWayServiceInvoker, BelraTor")]
		void SyncCards (string p0, global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORSyncCardListener p1);
	}
}
