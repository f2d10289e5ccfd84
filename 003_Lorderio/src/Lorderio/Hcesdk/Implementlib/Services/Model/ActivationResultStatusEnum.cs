/*
 * Managed wrapper for the Java enum ActivationResultStatusEnum. No constants are exposed, only an
 * internal handle constructor for wrapping values from Java.
 */
using System;
using Android.Runtime;

namespace Lorderio.Hcesdk.Implementlib.Services.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='ActivationResultStatusEnum']"
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/services/model/ActivationResultStatusEnum", DoNotGenerateAcw=true)]
	public sealed class ActivationResultStatusEnum : global::Java.Lang.Enum {
		internal ActivationResultStatusEnum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
