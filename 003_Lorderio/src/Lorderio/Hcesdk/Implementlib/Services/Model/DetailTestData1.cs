using System;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Hcesdk.Implementlib.Services.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='DetailTestData1']"
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/services/model/DetailTestData1", DoNotGenerateAcw=true)]
	public partial class DetailTestData1 : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/DetailTestData1", typeof (DetailTestData1));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected DetailTestData1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
