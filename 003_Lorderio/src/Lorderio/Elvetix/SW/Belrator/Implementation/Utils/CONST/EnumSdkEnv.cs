/*
 * Exposes the Java enum CONST$EnumSdkEnv to managed code as the static properties Prd and Qly.
 * Each property reads its Java static field over JNI on every access. The shared _members table
 * supplies the class lookup and field access, and the Threshold overrides tie the base class to
 * this type.
 */
using System;
using Android.Runtime;
using Java.Interop;

// The Java class CONST only nests its enums, so its C# side is this namespace (the callers import it with using).
namespace Lorderio.Elvetix.SW.Belrator.Implementation.Utils.CONST {

	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.utils']/class[@name='CONST.EnumSdkEnv']"
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/implementation/utils/CONST$EnumSdkEnv", DoNotGenerateAcw=true)]
	public sealed class EnumSdkEnv : global::Java.Lang.Enum {
		/// <summary>
		/// Built once per type from the JNI class name and the managed type. All class and field
		/// lookups in this file go through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/implementation/utils/CONST$EnumSdkEnv", typeof (EnumSdkEnv));

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.utils']/class[@name='CONST.EnumSdkEnv']/field[@name='PRD']"
		[Register ("PRD")]
		public static global::Lorderio.Elvetix.SW.Belrator.Implementation.Utils.CONST.EnumSdkEnv Prd {
			get {
				// The lookup string is the field name, a dot, then the field's JNI type signature.
				// GetObject wraps the returned local reference and, with TransferLocalRef, takes
				// over freeing it. Nothing is cached, so each read crosses JNI.
				return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Utils.CONST.EnumSdkEnv> (_members.StaticFields.GetObjectValue ("PRD.Lsibs/elvetix/sw/belrator/implementation/utils/CONST$EnumSdkEnv;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.utils']/class[@name='CONST.EnumSdkEnv']/field[@name='QLY']"
		[Register ("QLY")]
		public static global::Lorderio.Elvetix.SW.Belrator.Implementation.Utils.CONST.EnumSdkEnv Qly {
			get {
				// Same lookup as Prd but for the QLY field. The two getters differ only in the
				// field name.
				return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Utils.CONST.EnumSdkEnv> (_members.StaticFields.GetObjectValue ("QLY.Lsibs/elvetix/sw/belrator/implementation/utils/CONST$EnumSdkEnv;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this peer belongs to. Both come from _members, so they stay consistent with
		/// JniPeerMembers.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, so code outside this assembly gets values only through Prd, Qly or from Java.
		/// </summary>
		internal EnumSdkEnv (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
