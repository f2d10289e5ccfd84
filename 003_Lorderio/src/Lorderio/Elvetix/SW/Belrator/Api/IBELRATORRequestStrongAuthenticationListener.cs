/*
 * Serves as the listener for IMBWayService.RequestStrongAuthentication and has two callbacks. Java
 * asks the app for AuthenticationData through OnRequestAuthentication and reports the final
 * outcome as two strings through OnResult.
 */
namespace Lorderio.Elvetix.SW.Belrator.Api {
	/// <summary>
	/// Has the same shape as OnRequestAuthentication: it takes no arguments and returns
	/// AuthenticationData.
	/// </summary>
	public delegate global::Lorderio.Elvetix.SW.Belrator.Model.AuthenticationData BELRATORRequestStrongAuthenticationOnRequestAuthenticationHandler ();
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/api/BELRATORRequestStrongAuthenticationListener", "", "Lorderio.Elvetix.SW.Belrator.Api.IBELRATORRequestStrongAuthenticationListenerInvoker")]
	public interface IBELRATORRequestStrongAuthenticationListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// Unlike the other callbacks, this one returns a value. The signature lists no parameters
		/// and an object result, so the Java caller gets back whatever AuthenticationData the
		/// implementation returns.
		/// </summary>
		[global::Android.Runtime.Register ("onRequestAuthentication", "()Lsibs/elvetix/sw/belrator/model/AuthenticationData;", "GetOnRequestAuthenticationHandler:Lorderio.Elvetix.SW.Belrator.Api.IBELRATORRequestStrongAuthenticationListenerInvoker, BelraTor")]
		global::Lorderio.Elvetix.SW.Belrator.Model.AuthenticationData OnRequestAuthentication ();

		[global::Android.Runtime.Register ("onResult", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnResult_Ljava_lang_String_Ljava_lang_String_Handler:Lorderio.Elvetix.SW.Belrator.Api.IBELRATORRequestStrongAuthenticationListenerInvoker, BelraTor")]
		void OnResult (string p0, string p1);
	}
}
