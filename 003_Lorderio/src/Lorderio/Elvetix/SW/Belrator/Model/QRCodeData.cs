/*
 * Managed wrapper for the Java QRCodeData class, offering only the handle constructor used to wrap
 * Java instances.
 */
using System;
using Android.Runtime;

namespace Lorderio.Elvetix.SW.Belrator.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.model']/class[@name='QRCodeData']"
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/model/QRCodeData", DoNotGenerateAcw=true)]
	public partial class QRCodeData : global::Java.Lang.Object {
		protected QRCodeData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
