/*
 * Managed wrapper for the Java ValmeLixConfigData class. It declares only the handle constructor,
 * so instances can be wrapped when Java passes them in but not built here.
 */
using System;
using Android.Runtime;

namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ValmeLixConfigData']"
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/implementation/services/model/ValmeLixConfigData", DoNotGenerateAcw=true)]
	public partial class ValmeLixConfigData : global::Java.Lang.Object {
		protected ValmeLixConfigData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
