/*
 * Managed peer for the Java AuthenticationData class that C# can create. It carries a PIN string
 * and a touch ID flag, both read and written through Java getters and setters. Each accessor calls
 * its Java method nonvirtually, using an id made of the method name and its JNI signature and
 * resolved through the shared _members table. Strings cross as Java local references that are
 * converted and then released, while booleans pass as plain values.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Elvetix.SW.Belrator.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.model']/class[@name='AuthenticationData']"
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/model/AuthenticationData", DoNotGenerateAcw=true)]
	public sealed partial class AuthenticationData : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/model/AuthenticationData", typeof (AuthenticationData));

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
		/// Used when Java hands back an existing instance. It wraps the reference instead of
		/// creating a new Java object.
		/// </summary>
		internal AuthenticationData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.model']/class[@name='AuthenticationData']/constructor[@name='AuthenticationData' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe AuthenticationData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the Java no-argument constructor, matching the Register attribute
			// above.
			const string __id = "()V";

			// If a handle is already attached when this body runs, the peer already has its Java
			// object, so none is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// StartCreateInstance produces the new Java object's reference for this managed
				// type.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// The handle must be set before FinishCreateInstance, which is passed this.
				// TransferLocalRef makes the peer responsible for the local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes the Java constructor call begun above. Keep the order Start,
				// SetHandle, Finish.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		public unsafe string Pin {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.model']/class[@name='AuthenticationData']/method[@name='getPin' and count(parameter)=0]"
			[Register ("getPin", "()Ljava/lang/String;", "")]
			get {
				// The id pairs the Java getter name with its signature: no arguments, returning
				// java.lang.String.
				const string __id = "getPin.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// GetString converts the Java string to a managed string and, with
					// TransferLocalRef, releases the local reference it received.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.model']/class[@name='AuthenticationData']/method[@name='setPin' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setPin", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setPin.(Ljava/lang/String;)V";
				// NewString creates a Java local reference for the managed value. It is freed in
				// the finally block below.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// One stack slot is enough, since setPin takes a single String argument.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Deleting the local reference here runs even if the Java call throws, so
					// repeated sets do not pile up local references.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		public unsafe bool TouchIdFlag {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.model']/class[@name='AuthenticationData']/method[@name='isTouchIdFlag' and count(parameter)=0]"
			[Register ("isTouchIdFlag", "()Z", "")]
			get {
				const string __id = "isTouchIdFlag.()Z";
				try {
					// A JNI boolean maps straight to bool, so no reference has to be converted or
					// released.
					return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.model']/class[@name='AuthenticationData']/method[@name='setTouchIdFlag' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setTouchIdFlag", "(Z)V", "")]
			set {
				const string __id = "setTouchIdFlag.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The bool is passed by value, so unlike setPin there is nothing to clean up
					// afterwards.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}
	}
}
