/*
 * Managed wrapper for the Java DetailTestData1 class. Its single member is the handle constructor
 * for wrapping Java instances.
 */
using System;
using Android.Runtime;

namespace Lorderio.Hcesdk.Implementlib.Services.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='DetailTestData1']"
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/services/model/DetailTestData1", DoNotGenerateAcw=true)]
	public partial class DetailTestData1 : global::Java.Lang.Object {
		protected DetailTestData1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
