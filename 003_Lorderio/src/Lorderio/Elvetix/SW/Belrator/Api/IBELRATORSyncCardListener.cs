/*
 * Receives the outcome of IMBWayService.SyncCards through OnSyncCardResult, which Java calls with
 * two strings. The callback name is singular while the service method name is plural.
 */
namespace Lorderio.Elvetix.SW.Belrator.Api {
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/api/BELRATORSyncCardListener", "", "Lorderio.Elvetix.SW.Belrator.Api.IBELRATORSyncCardListenerInvoker")]
	public interface IBELRATORSyncCardListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		[global::Android.Runtime.Register ("onSyncCardResult", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnSyncCardResult_Ljava_lang_String_Ljava_lang_String_Handler:Lorderio.Elvetix.SW.Belrator.Api.IBELRATORSyncCardListenerInvoker, BelraTor")]
		void OnSyncCardResult (string p0, string p1);
	}
}
