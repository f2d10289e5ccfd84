/*
 * Managed wrapper for the Java UICardInfo class, with only the handle constructor that wraps Java
 * objects passed to managed code.
 */
using System;
using Android.Runtime;

namespace Lorderio.Hcesdk.Implementlib.Services.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='UICardInfo']"
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/services/model/UICardInfo", DoNotGenerateAcw=true)]
	public partial class UICardInfo : global::Java.Lang.Object {
		protected UICardInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
