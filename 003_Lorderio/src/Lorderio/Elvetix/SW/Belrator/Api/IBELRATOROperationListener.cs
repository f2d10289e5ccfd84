/*
 * Receives the outcome of IMBWayService.ConfirmFinancialOperation and RejectFinancialOperation,
 * which both take this listener. Java calls onOperationResult with three strings, and they reach
 * OnOperationResult in the same order.
 */
namespace Lorderio.Elvetix.SW.Belrator.Api {
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/api/BELRATOROperationListener", "", "Lorderio.Elvetix.SW.Belrator.Api.IBELRATOROperationListenerInvoker")]
	public interface IBELRATOROperationListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		[global::Android.Runtime.Register ("onOperationResult", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetOnOperationResult_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Lorderio.Elvetix.SW.Belrator.Api.IBELRATOROperationListenerInvoker, BelraTor")]
		void OnOperationResult (string p0, string p1, string p2);
	}
}
