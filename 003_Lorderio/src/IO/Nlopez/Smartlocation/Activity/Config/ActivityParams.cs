using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Nlopez.Smartlocation.Activity.Config {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.nlopez.smartlocation.activity.config']/class[@name='ActivityParams']"
	[global::Android.Runtime.Register ("io/nlopez/smartlocation/activity/config/ActivityParams", DoNotGenerateAcw=true)]
	public partial class ActivityParams : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/nlopez/smartlocation/activity/config/ActivityParams", typeof (ActivityParams));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected ActivityParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
