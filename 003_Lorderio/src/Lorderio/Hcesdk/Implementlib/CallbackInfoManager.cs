/*
 * Binds two static methods of a Java class so managed code can call them through JNI. Both
 * wrappers follow one pattern: make a JNI local reference for the managed string, pack the
 * arguments into a stack array, invoke through the shared peer-member table, convert the returned
 * Java string, and free the argument reference.
 */
using System;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;


namespace Lorderio.Hcesdk.Implementlib
{
	[Register("lorderio/hcesdk/implementlib/CallbackInfoManager", DoNotGenerateAcw = true)]
	public class CallbackInfoManager : Java.Lang.Object
	{
		/// <summary>
		/// Every member here resolves the Java class and its methods through this one table, so the
		/// JNI class name must match the Java side exactly.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers("lorderio/hcesdk/implementlib/CallbackInfoManager", typeof(CallbackInfoManager));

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

		protected CallbackInfoManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[Register("callback", "(ILjava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string Callback(int messageType, string message)
		{
			IntPtr nativeMessage = JNIEnv.NewString(message);
			try
			{
				// The slot order must follow the signature (ILjava/lang/String;): slot 0 holds the
				// int and slot 1 holds the string reference.
				JniArgumentValue* args = stackalloc JniArgumentValue[2];
				args[0] = new JniArgumentValue(messageType);
				args[1] = new JniArgumentValue(nativeMessage);
				// The lookup key is the method name, a dot, then its JNI signature. A mismatch
				// with the Java method makes the lookup fail at call time.
				JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("callback.(ILjava/lang/String;)Ljava/lang/String;", args);
				// TransferLocalRef lets the conversion release the returned local reference once
				// the managed string is built.
				return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				// This runs even when the Java call throws, so the argument's local reference
				// never outlives the call.
				JNIEnv.DeleteLocalRef(nativeMessage);
			}
		}

		[Register("sendApduResponse", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string SendApduResponse(string apdu)
		{
			IntPtr nativeApdu = JNIEnv.NewString(apdu);
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(nativeApdu);
				JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("sendApduResponse.(Ljava/lang/String;)Ljava/lang/String;", args);
				return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(nativeApdu);
			}
		}
	}
}
