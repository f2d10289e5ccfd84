/*
 * Managed wrapper for the Java enum EnumSdkFileType. No constants are exposed here, only the
 * internal handle constructor for wrapping values.
 */
using System;
using Android.Runtime;

namespace Lorderio.Elvetix.SW.Belrator.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.model']/class[@name='EnumSdkFileType']"
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/model/EnumSdkFileType", DoNotGenerateAcw=true)]
	public sealed class EnumSdkFileType : global::Java.Lang.Enum {
		internal EnumSdkFileType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
