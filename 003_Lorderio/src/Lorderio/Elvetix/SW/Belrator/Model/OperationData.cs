/*
 * Read-only managed view of a Java OperationData object: amounts, currency code, merchant name and
 * description, each fetched through a nonvirtual call to the Java getter. There is no public
 * constructor, so instances only come from Java. Integer getters return the JNI int directly.
 * String getters convert the returned local reference and release it. No value is cached, so every
 * property read is a fresh JNI call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Elvetix.SW.Belrator.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.model']/class[@name='OperationData']"
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/model/OperationData", DoNotGenerateAcw=true)]
	public sealed partial class OperationData : global::Java.Lang.Object {
		/// <summary>
		/// Shared per-type JNI lookup table. Every __id string below is resolved through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/model/OperationData", typeof (OperationData));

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
		/// The only constructor. Internal, so callers get OperationData objects from Java rather
		/// than building them.
		/// </summary>
		internal OperationData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Maps getAmountI, an int-returning getter, separate from the string-returning Amount
		/// below.
		/// </summary>
		public unsafe int AmountI {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.model']/class[@name='OperationData']/method[@name='getAmountI' and count(parameter)=0]"
			[Register ("getAmountI", "()I", "")]
			get {
				const string __id = "getAmountI.()I";
				try {
					// No arguments are passed, hence null. The Java int comes back as a C# int
					// unchanged.
					return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Also an int getter, read the same way as AmountI.
		/// </summary>
		public unsafe int CurrencyCode {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.model']/class[@name='OperationData']/method[@name='getCurrencyCode' and count(parameter)=0]"
			[Register ("getCurrencyCode", "()I", "")]
			get {
				const string __id = "getCurrencyCode.()I";
				try {
					return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// The Java string result arrives as a local reference.
		/// </summary>
		public unsafe string MerchantName {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.model']/class[@name='OperationData']/method[@name='getMerchantName' and count(parameter)=0]"
			[Register ("getMerchantName", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getMerchantName.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets GetString free the local reference after copying the
					// text.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe string OperationDescription {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.model']/class[@name='OperationData']/method[@name='getOperationDescription' and count(parameter)=0]"
			[Register ("getOperationDescription", "()Ljava/lang/String;", "")]
			get {
				// Same pattern as MerchantName, for getOperationDescription.
				const string __id = "getOperationDescription.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Maps getAmount, which returns a String. This is distinct from AmountI even though the
		/// names overlap.
		/// </summary>
		public unsafe string Amount {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.model']/class[@name='OperationData']/method[@name='getAmount' and count(parameter)=0]"
			[Register ("getAmount", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getAmount.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
