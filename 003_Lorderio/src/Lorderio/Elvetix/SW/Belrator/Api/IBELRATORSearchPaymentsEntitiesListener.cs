/*
 * Receives the result of IMBWayService.SearchPaymentsEntities as a list of PaymentEntityData
 * followed by two strings. This list-plus-two-strings shape matches the pending-operations
 * listener.
 */
using System.Collections.Generic;

namespace Lorderio.Elvetix.SW.Belrator.Api {
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/api/BELRATORSearchPaymentsEntitiesListener", "", "Lorderio.Elvetix.SW.Belrator.Api.IBELRATORSearchPaymentsEntitiesListenerInvoker")]
	public interface IBELRATORSearchPaymentsEntitiesListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// Java declares only a raw java.util.List here, so the PaymentEntityData element type
		/// rests on the C# declaration.
		/// </summary>
		[global::Android.Runtime.Register ("onSearchPaymentsEntitiesResult", "(Ljava/util/List;Ljava/lang/String;Ljava/lang/String;)V", "GetOnSearchPaymentsEntitiesResult_Ljava_util_List_Ljava_lang_String_Ljava_lang_String_Handler:Lorderio.Elvetix.SW.Belrator.Api.IBELRATORSearchPaymentsEntitiesListenerInvoker, BelraTor")]
		void OnSearchPaymentsEntitiesResult (global::System.Collections.Generic.IList<global::Lorderio.Elvetix.SW.Belrator.Model.PaymentEntityData> p0, string p1, string p2);
	}
}
