/*
 * Managed wrapper for the Java PendingOperationObject class. Its only member is the handle
 * constructor, so managed code can hold such objects but not create or inspect them.
 */
using System;
using Android.Runtime;

namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='PendingOperationObject']"
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/implementation/services/model/PendingOperationObject", DoNotGenerateAcw=true)]
	public partial class PendingOperationObject : global::Java.Lang.Object {
		protected PendingOperationObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
