using System;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Hcesdk.Belrator.Api {
	partial interface IPaymentCallback : global::Android.Runtime.IJavaObject {

	}
	public partial class IPaymentCallbackInvoker : global::Java.Lang.Object, IPaymentCallback {

		/// <summary>
		/// Java interface class handle; the runtime uses it to choose virtual or non-virtual
		/// dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
