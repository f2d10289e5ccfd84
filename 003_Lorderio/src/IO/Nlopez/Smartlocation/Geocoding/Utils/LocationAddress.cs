/*
 * Managed peer of the Java class LocationAddress, registered under its JNI name, with no members
 * of its own.
 */
using System;
using Android.Runtime;

namespace IO.Nlopez.Smartlocation.Geocoding.Utils {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.nlopez.smartlocation.geocoding.utils']/class[@name='LocationAddress']"
	[global::Android.Runtime.Register ("io/nlopez/smartlocation/geocoding/utils/LocationAddress", DoNotGenerateAcw=true)]
	public partial class LocationAddress : global::Java.Lang.Object {
		/// <summary>
		/// Wraps an existing Java reference; transfer sets who owns the handle.
		/// </summary>
		protected LocationAddress (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
