/*
 * Receives the result of IMBWayService.SearchPendingOperations as a list of PendingOperation
 * followed by two strings. The JNI signature declares only a raw java.util.List, so the
 * PendingOperation element type comes from the C# declaration and not from Java.
 */
using System.Collections.Generic;

namespace Lorderio.Elvetix.SW.Belrator.Api {
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/api/BELRATORPendingOperationsListener", "", "Lorderio.Elvetix.SW.Belrator.Api.IBELRATORPendingOperationsListenerInvoker")]
	public interface IBELRATORPendingOperationsListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		[global::Android.Runtime.Register ("onPendingOperationResult", "(Ljava/util/List;Ljava/lang/String;Ljava/lang/String;)V", "GetOnPendingOperationResult_Ljava_util_List_Ljava_lang_String_Ljava_lang_String_Handler:Lorderio.Elvetix.SW.Belrator.Api.IBELRATORPendingOperationsListenerInvoker, BelraTor")]
		void OnPendingOperationResult (global::System.Collections.Generic.IList<global::Lorderio.Elvetix.SW.Belrator.Model.PendingOperation> p0, string p1, string p2);
	}
}
