/*
 * Managed wrapper for the Java ActivityObject class. It has no members of its own, only the handle
 * constructor through which the runtime wraps Java instances.
 */
using System;
using Android.Runtime;

namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ActivityObject']"
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/implementation/services/model/ActivityObject", DoNotGenerateAcw=true)]
	public partial class ActivityObject : global::Java.Lang.Object {
		protected ActivityObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
