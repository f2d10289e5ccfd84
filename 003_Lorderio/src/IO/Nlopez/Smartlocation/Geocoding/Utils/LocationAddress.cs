using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Nlopez.Smartlocation.Geocoding.Utils {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.nlopez.smartlocation.geocoding.utils']/class[@name='LocationAddress']"
	[global::Android.Runtime.Register ("io/nlopez/smartlocation/geocoding/utils/LocationAddress", DoNotGenerateAcw=true)]
	public partial class LocationAddress : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/nlopez/smartlocation/geocoding/utils/LocationAddress", typeof (LocationAddress));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected LocationAddress (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
