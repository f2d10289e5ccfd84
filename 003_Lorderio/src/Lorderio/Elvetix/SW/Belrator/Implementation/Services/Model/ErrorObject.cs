/*
 * Managed wrapper for the Java ErrorObject class. It exposes nothing beyond the handle constructor
 * used to wrap Java instances handed to managed code.
 */
using System;
using Android.Runtime;

namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ErrorObject']"
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/implementation/services/model/ErrorObject", DoNotGenerateAcw=true)]
	public partial class ErrorObject : global::Java.Lang.Object {
		protected ErrorObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
