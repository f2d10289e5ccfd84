/*
 * Receives the outcome of IMBWayService.SelectCardforContactlessPayment as two strings. The
 * service method says Select while this listener says SetCard, so a search by one name will not
 * find the other.
 */
namespace Lorderio.Elvetix.SW.Belrator.Api {
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/api/BELRATORSetCardForContactlessPaymentListener", "", "Lorderio.Elvetix.SW.Belrator.Api.IBELRATORSetCardForContactlessPaymentListenerInvoker")]
	public interface IBELRATORSetCardForContactlessPaymentListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		[global::Android.Runtime.Register ("onSetCardForContactlessPaymentResult", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnSetCardForContactlessPaymentResult_Ljava_lang_String_Ljava_lang_String_Handler:Lorderio.Elvetix.SW.Belrator.Api.IBELRATORSetCardForContactlessPaymentListenerInvoker, BelraTor")]
		void OnSetCardForContactlessPaymentResult (string p0, string p1);
	}
}
