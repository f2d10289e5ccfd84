/*
 * Receives the outcome of IMBWayService.Register, which sends five strings. The answer comes back
 * later as two strings in OnRegisterResult, in the order the JNI signature lists them.
 */
namespace Lorderio.Elvetix.SW.Belrator.Api {
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/api/BELRATORRegisterListener", "", "Lorderio.Elvetix.SW.Belrator.Api.IBELRATORRegisterListenerInvoker")]
	public interface IBELRATORRegisterListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		[global::Android.Runtime.Register ("onRegisterResult", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnRegisterResult_Ljava_lang_String_Ljava_lang_String_Handler:Lorderio.Elvetix.SW.Belrator.Api.IBELRATORRegisterListenerInvoker, BelraTor")]
		void OnRegisterResult (string p0, string p1);
	}
}
