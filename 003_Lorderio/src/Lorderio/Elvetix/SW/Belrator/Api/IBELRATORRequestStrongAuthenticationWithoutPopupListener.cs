/*
 * Serves as the listener for IMBWayService.RequestStrongAuthenticationWithoutPopup. Java defines
 * two overloads that are both named onResult. C# gives them different names, and each Register
 * attribute ties one C# method to one JNI signature.
 */
namespace Lorderio.Elvetix.SW.Belrator.Api {
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/api/BELRATORRequestStrongAuthenticationWithoutPopupListener", "", "Lorderio.Elvetix.SW.Belrator.Api.IBELRATORRequestStrongAuthenticationWithoutPopupListenerInvoker")]
	public interface IBELRATORRequestStrongAuthenticationWithoutPopupListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// Handles the overload that carries OperationData and two strings. The C# name
		/// OnResultOperationData can change only together with its connector string, while the Java
		/// name onResult must stay as it is.
		/// </summary>
		[global::Android.Runtime.Register ("onResult", "(Lsibs/elvetix/sw/belrator/model/OperationData;Ljava/lang/String;Ljava/lang/String;)V", "GetOnResultOperationData_Lsibs_elvetix_sw_belrator_model_OperationData_Ljava_lang_String_Ljava_lang_String_Handler:Lorderio.Elvetix.SW.Belrator.Api.IBELRATORRequestStrongAuthenticationWithoutPopupListenerInvoker, BelraTor")]
		void OnResultOperationData (global::Lorderio.Elvetix.SW.Belrator.Model.OperationData operationdData, string paramString1, string paramString2);

		/// <summary>
		/// Handles the overload that carries PayloadData and three strings. Java tells the two
		/// onResult methods apart only by their parameter types.
		/// </summary>
		[global::Android.Runtime.Register ("onResult", "(Lsibs/elvetix/sw/belrator/model/PayloadData;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetOnResult_Lsibs_elvetix_sw_belrator_model_PayloadData_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Lorderio.Elvetix.SW.Belrator.Api.IBELRATORRequestStrongAuthenticationWithoutPopupListenerInvoker, BelraTor")]
		void OnResult (global::Lorderio.Elvetix.SW.Belrator.Model.PayloadData payloadData, string parameterString1, string parameterString2, string parameterString3);
	}
}
