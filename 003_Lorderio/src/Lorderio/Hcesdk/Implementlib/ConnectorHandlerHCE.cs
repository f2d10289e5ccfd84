/*
 * Binds a Java class with a static sendResponse that passes a string to Java and a virtual
 * onDeactivated(int) that C# subclasses may override. Java reaches managed code through
 * n_OnDeactivated_I. The runtime finds that entry point via the connector method named in the
 * Register attribute of OnDeactivated. Managed calls go out through the shared peer-member table.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace Lorderio.Hcesdk.Implementlib
{
	[Register("lorderio/hcesdk/implementlib/ConnectorHandlerHCE", DoNotGenerateAcw = true)]
	public class ConnectorHandlerHCE : Java.Lang.Object
	{
		private static readonly JniPeerMembers _members = new XAPeerMembers("lorderio/hcesdk/implementlib/ConnectorHandlerHCE", typeof(ConnectorHandlerHCE));

		/// <summary>
		/// Caches the marshalling delegate so the connector builds it only on first use and returns
		/// the same one afterwards.
		/// </summary>
		private static Delegate cb_onDeactivated_I;

		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		protected ConnectorHandlerHCE(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		private static Delegate GetOnDeactivated_IHandler()
		{
			if (cb_onDeactivated_I == null)
				cb_onDeactivated_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_OnDeactivated_I));
			return cb_onDeactivated_I;
		}

		private static void n_OnDeactivated_I(IntPtr jnienv, IntPtr native__this, int reason)
		{
			// Finds the managed peer for the Java object without taking ownership of the borrowed
			// reference. It then dispatches virtually, so a managed override runs.
			ConnectorHandlerHCE handler = Java.Lang.Object.GetObject<ConnectorHandlerHCE>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			handler.OnDeactivated(reason);
		}

		[Register("onDeactivated", "(I)V", "GetOnDeactivated_IHandler")]
		public virtual unsafe void OnDeactivated(int reason)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			args[0] = new JniArgumentValue(reason);
			// When this is a managed subclass, the peer-member call uses non-virtual dispatch. An
			// override that calls base.OnDeactivated therefore reaches the Java implementation
			// instead of looping back into itself.
			_members.InstanceMethods.InvokeVirtualVoidMethod("onDeactivated.(I)V", this, args);
		}

		[Register("sendResponse", "(Ljava/lang/String;)V", "")]
		public static unsafe void SendResponse(string response)
		{
			IntPtr nativeResponse = JNIEnv.NewString(response);
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(nativeResponse);
				// The static call returns nothing, and the finally block still frees the argument
				// reference if Java throws.
				_members.StaticMethods.InvokeVoidMethod("sendResponse.(Ljava/lang/String;)V", args);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(nativeResponse);
			}
		}
	}
}
