using System;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Hcesdk.Implementlib.Services.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='ActivationResultStatusEnum']"
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/services/model/ActivationResultStatusEnum", DoNotGenerateAcw=true)]
	public sealed class ActivationResultStatusEnum : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/ActivationResultStatusEnum", typeof (ActivationResultStatusEnum));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal ActivationResultStatusEnum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
