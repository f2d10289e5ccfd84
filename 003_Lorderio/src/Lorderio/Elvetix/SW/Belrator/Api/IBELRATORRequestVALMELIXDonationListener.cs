/*
 * Receives the outcome of IMBWayService.RequestVALMELIXDonation as seven values: four strings,
 * then an EnumSdkFileType, then two more strings.
 */
namespace Lorderio.Elvetix.SW.Belrator.Api {
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/api/BELRATORRequestVALMELIXDonationListener", "", "Lorderio.Elvetix.SW.Belrator.Api.IBELRATORRequestVALMELIXDonationListenerInvoker")]
	public interface IBELRATORRequestVALMELIXDonationListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// The parameter order must follow the JNI signature exactly, because Java passes arguments
		/// by position. p4 is the only parameter that is not a string, and it maps the Java model
		/// type EnumSdkFileType onto its managed wrapper.
		/// </summary>
		[global::Android.Runtime.Register ("onRequestVALMELIXDonationResult", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lsibs/elvetix/sw/belrator/model/EnumSdkFileType;Ljava/lang/String;Ljava/lang/String;)V", "GetOnRequestVALMELIXDonationResult_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lsibs_elvetix_sw_belrator_model_EnumSdkFileType_Ljava_lang_String_Ljava_lang_String_Handler:Lorderio.Elvetix.SW.Belrator.Api.IBELRATORRequestVALMELIXDonationListenerInvoker, BelraTor")]
		void OnRequestVALMELIXDonationResult (string p0, string p1, string p2, string p3, global::Lorderio.Elvetix.SW.Belrator.Model.EnumSdkFileType p4, string p5, string p6);
	}
}
