/*
 * Managed wrapper for the Java PayloadData class, exposing only the handle constructor used to
 * wrap instances coming from Java.
 */
using System;
using Android.Runtime;

namespace Lorderio.Elvetix.SW.Belrator.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.model']/class[@name='PayloadData']"
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/model/PayloadData", DoNotGenerateAcw=true)]
	public partial class PayloadData : global::Java.Lang.Object {
		protected PayloadData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
