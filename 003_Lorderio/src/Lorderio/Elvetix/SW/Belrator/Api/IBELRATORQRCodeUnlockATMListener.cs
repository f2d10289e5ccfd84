/*
 * Receives the outcome of IMBWayService.RegisterQRCodeUnlockATM through a single callback. Its JNI
 * signature (Ljava/lang/String;Ljava/lang/String;)V means two Java strings go in and no value
 * comes back.
 */
namespace Lorderio.Elvetix.SW.Belrator.Api {
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/api/BELRATORQRCodeUnlockATMListener", "", "Lorderio.Elvetix.SW.Belrator.Api.IBELRATORQRCodeUnlockATMListenerInvoker")]
	public interface IBELRATORQRCodeUnlockATMListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		[global::Android.Runtime.Register ("onQRCodeUnlockATMResult", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnQRCodeUnlockATMResult_Ljava_lang_String_Ljava_lang_String_Handler:Lorderio.Elvetix.SW.Belrator.Api.IBELRATORQRCodeUnlockATMListenerInvoker, BelraTor")]
		void OnQRCodeUnlockATMResult (string p0, string p1);
	}
}
