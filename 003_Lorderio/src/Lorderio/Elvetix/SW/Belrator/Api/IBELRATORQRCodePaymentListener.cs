/*
 * Serves as the listener for both IMBWayService.ParseQRCodeInfo and RegisterQRCodePayment, since
 * both accept this type. Every implementation must therefore supply both callbacks, even when it
 * is passed to only one of those calls.
 */
namespace Lorderio.Elvetix.SW.Belrator.Api {
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/api/BELRATORQRCodePaymentListener", "", "Lorderio.Elvetix.SW.Belrator.Api.IBELRATORQRCodePaymentListenerInvoker")]
	public interface IBELRATORQRCodePaymentListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// Receives one QRCodeData object instead of strings. Its JNI signature names the Java
		/// model class, and the binding wraps that object as the managed QRCodeData.
		/// </summary>
		[global::Android.Runtime.Register ("onParserQRCodeInfoResult", "(Lsibs/elvetix/sw/belrator/model/QRCodeData;)V", "GetOnParserQRCodeInfoResult_Lsibs_elvetix_sw_belrator_model_QRCodeData_Handler:Lorderio.Elvetix.SW.Belrator.Api.IBELRATORQRCodePaymentListenerInvoker, BelraTor")]
		void OnParserQRCodeInfoResult (global::Lorderio.Elvetix.SW.Belrator.Model.QRCodeData p0);

		[global::Android.Runtime.Register ("onQRCodePaymentResult", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnQRCodePaymentResult_Ljava_lang_String_Ljava_lang_String_Handler:Lorderio.Elvetix.SW.Belrator.Api.IBELRATORQRCodePaymentListenerInvoker, BelraTor")]
		void OnQRCodePaymentResult (string p0, string p1);
	}
}
