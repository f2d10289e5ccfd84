/*
 * Managed wrapper for the Java AnyValueBetweenData1 class. It declares only the handle
 * constructor, so objects are wrapped from Java, not created here.
 */
using System;
using Android.Runtime;

namespace Lorderio.Hcesdk.Implementlib.Services.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='AnyValueBetweenData1']"
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/services/model/AnyValueBetweenData1", DoNotGenerateAcw=true)]
	public partial class AnyValueBetweenData1 : global::Java.Lang.Object {
		protected AnyValueBetweenData1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
