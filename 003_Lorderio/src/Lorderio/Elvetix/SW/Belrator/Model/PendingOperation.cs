/*
 * Read-only managed view of a Java PendingOperation: an int amount plus merchant name, service
 * operation code and description strings. Each property calls its Java getter nonvirtually through
 * the shared _members table on every read, without caching. There is no public constructor, so
 * instances reach managed code only from Java. Strings are converted from local references that
 * are released afterwards.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Elvetix.SW.Belrator.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.model']/class[@name='PendingOperation']"
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/model/PendingOperation", DoNotGenerateAcw=true)]
	public sealed partial class PendingOperation : global::Java.Lang.Object {
		/// <summary>
		/// One per-type table resolves the class and every getter id used below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/model/PendingOperation", typeof (PendingOperation));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal handle constructor. It wraps a Java object rather than creating one.
		/// </summary>
		internal PendingOperation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Unlike OperationData, whose getAmount returns a String, this class's getAmount returns
		/// an int.
		/// </summary>
		public unsafe int Amount {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.model']/class[@name='PendingOperation']/method[@name='getAmount' and count(parameter)=0]"
			[Register ("getAmount", "()I", "")]
			get {
				const string __id = "getAmount.()I";
				try {
					// No arguments are passed, and the Java int comes back unchanged.
					return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		public unsafe string MerchantName {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.model']/class[@name='PendingOperation']/method[@name='getMerchantName' and count(parameter)=0]"
			[Register ("getMerchantName", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getMerchantName.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// GetString copies the Java string and releases the local reference because of
					// TransferLocalRef.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe string ServiceOperationCode {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.model']/class[@name='PendingOperation']/method[@name='getServiceOperationCode' and count(parameter)=0]"
			[Register ("getServiceOperationCode", "()Ljava/lang/String;", "")]
			get {
				// The id combines the Java getter name with its signature: no arguments, returning
				// String.
				const string __id = "getServiceOperationCode.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe string Description {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.model']/class[@name='PendingOperation']/method[@name='getDescription' and count(parameter)=0]"
			[Register ("getDescription", "()Ljava/lang/String;", "")]
			get {
				// Same string-getter pattern as MerchantName and ServiceOperationCode.
				const string __id = "getDescription.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
