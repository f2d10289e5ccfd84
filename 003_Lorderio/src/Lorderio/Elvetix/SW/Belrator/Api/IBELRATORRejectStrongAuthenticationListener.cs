/*
 * Receives the outcome of IMBWayService.RejectStrongAuthentication as two strings. The Java
 * callback is plain onResult, a name other listeners here reuse, so its connector must keep
 * pointing at this interface's own invoker.
 */
namespace Lorderio.Elvetix.SW.Belrator.Api {
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/api/BELRATORRejectStrongAuthenticationListener", "", "Lorderio.Elvetix.SW.Belrator.Api.IBELRATORRejectStrongAuthenticationListenerInvoker")]
	public interface IBELRATORRejectStrongAuthenticationListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		[global::Android.Runtime.Register ("onResult", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnResult_Ljava_lang_String_Ljava_lang_String_Handler:Lorderio.Elvetix.SW.Belrator.Api.IBELRATORRejectStrongAuthenticationListenerInvoker, BelraTor")]
		void OnResult (string p0, string p1);
	}
}
