/*
 * Managed wrapper for the Java enum CardStateEnum. It declares no constants, only the internal
 * handle constructor used to wrap values.
 */
using System;
using Android.Runtime;

namespace Lorderio.Hcesdk.Implementlib.Services.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardStateEnum']"
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/services/model/CardStateEnum", DoNotGenerateAcw=true)]
	public sealed class CardStateEnum : global::Java.Lang.Enum {
		internal CardStateEnum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
