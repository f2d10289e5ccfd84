/*
 * Binds the Java interface registered as lorderio/hcesdk/belrator/api/PaymentCallback, which
 * declares no members here. When a Java object is exposed to C# as IPaymentCallback, the invoker
 * class named in the Register attribute wraps its handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Hcesdk.Belrator.Api {
	[Register ("lorderio/hcesdk/belrator/api/PaymentCallback", "", "Lorderio.Hcesdk.Belrator.Api.IPaymentCallbackInvoker")]
	partial interface IPaymentCallback : global::Android.Runtime.IJavaObject {

	}
	public partial class IPaymentCallbackInvoker : global::Java.Lang.Object, IPaymentCallback {
		/// <summary>
		/// Built once per type; the overrides below read the Java class handle and the managed type
		/// from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/belrator/api/PaymentCallback", typeof (IPaymentCallbackInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		public IPaymentCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
