/*
 * Managed peer of the Java class ActivityParams, registered under its JNI name, with no members of
 * its own.
 */
using System;
using Android.Runtime;

namespace IO.Nlopez.Smartlocation.Activity.Config {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.nlopez.smartlocation.activity.config']/class[@name='ActivityParams']"
	[global::Android.Runtime.Register ("io/nlopez/smartlocation/activity/config/ActivityParams", DoNotGenerateAcw=true)]
	public partial class ActivityParams : global::Java.Lang.Object {
		/// <summary>
		/// Wraps an existing Java reference; transfer sets who owns the handle.
		/// </summary>
		protected ActivityParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
