/*
 * Managed wrapper for the Java ValmelixFileData class. It has only the handle constructor that
 * wraps an existing Java instance.
 */
using System;
using Android.Runtime;

namespace Lorderio.Elvetix.SW.Belrator.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.model']/class[@name='ValmelixFileData']"
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/model/ValmelixFileData", DoNotGenerateAcw=true)]
	public partial class ValmelixFileData : global::Java.Lang.Object {
		protected ValmelixFileData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
