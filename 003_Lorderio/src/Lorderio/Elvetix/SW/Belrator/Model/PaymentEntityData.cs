/*
 * Managed wrapper for the Java PaymentEntityData class. It holds no members besides the handle
 * constructor for wrapping Java instances.
 */
using System;
using Android.Runtime;

namespace Lorderio.Elvetix.SW.Belrator.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.model']/class[@name='PaymentEntityData']"
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/model/PaymentEntityData", DoNotGenerateAcw=true)]
	public partial class PaymentEntityData : global::Java.Lang.Object {
		protected PaymentEntityData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
