/*
 * Managed wrapper for the Java ValmelixFileObject class. It has no fields or methods, only the
 * handle constructor that the runtime uses to wrap a Java instance.
 */
using System;
using Android.Runtime;

namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ValmelixFileObject']"
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/implementation/services/model/ValmelixFileObject", DoNotGenerateAcw=true)]
	public partial class ValmelixFileObject : global::Java.Lang.Object {
		protected ValmelixFileObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
