// Stands in for Mono.Android's Java interop: Java.Lang.Throwable and Java.Lang.Exception, Java exceptions that
// are .NET exceptions and Java peers at once.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
	public class Throwable : System.Exception, IJavaObject, IJavaPeerable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Throwable", typeof (Throwable));

		public Throwable () : this ((string) null) { }

		public Throwable (string message) : this (message, null) { }

		public Throwable (string message, Throwable cause) : base (message, cause)
		{
			Handle = JavaVM.NewRef (this);
		}

		/// <summary>
		/// The transfer argument is ignored in this stub, unlike Mono.Android, which uses it to
		/// decide whether to keep or release the JNI reference it is handed.
		/// </summary>
		public Throwable (IntPtr handle, JniHandleOwnership transfer) : base (JavaVM.Deref (handle)?.ToString ())
		{
			Handle = handle;
		}

		public IntPtr Handle { get; private set; }

		public JniObjectReference PeerReference => new JniObjectReference (Handle);

		public virtual JniPeerMembers JniPeerMembers => _members;

		public Throwable Cause => InnerException as Throwable;

		public string LocalizedMessage => Message;

		public void Dispose ()
		{
			JavaVM.DeleteRef (Handle);
			Handle = IntPtr.Zero;
		}
	}

	[Register ("java/lang/Exception", DoNotGenerateAcw = true)]
	public class Exception : Throwable
	{
		public Exception () { }

		public Exception (string message) : base (message) { }

		public Exception (string message, Throwable cause) : base (message, cause) { }

		public Exception (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}
