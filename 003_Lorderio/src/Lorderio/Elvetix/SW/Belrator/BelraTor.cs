/*
 * Forwards static calls to the Java class BelraTor. Each method turns its .NET arguments into JNI
 * values and invokes the Java static method found by a name-and-signature id through the shared
 * _members table. Strings are copied into new local Java strings, which are deleted in a finally
 * block. Java objects pass by handle, with null sent as a zero handle, and are kept alive until
 * the call returns. Every method returns nothing itself and takes a listener object as its last
 * argument.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Elvetix.SW.Belrator {

	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator']/class[@name='BelraTor']"
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/BelraTor", DoNotGenerateAcw=true)]
	public sealed partial class BelraTor : global::Java.Lang.Object {
		/// <summary>
		/// Ties the Java type name to this managed type; each method id below is looked up through
		/// this table, and the overrides that follow read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/BelraTor", typeof (BelraTor));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the Java class handle held by _members, paired with ThresholdType below, which
		/// returns the matching managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java BelraTor reference; transfer tells how ownership of that JNI
		/// reference passes to the wrapper.
		/// </summary>
		internal BelraTor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator']/class[@name='BelraTor']/method[@name='init' and count(parameter)=4 and parameter[1][@type='android.app.Application'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='lorderio.elvetix.sw.belrator.implementation.utils.CONST$EnumSdkEnv'] and parameter[4][@type='lorderio.elvetix.sw.belrator.api.BELRATORInitListener']]"
		[Register ("init", "(Landroid/app/Application;Ljava/lang/String;Lsibs/elvetix/sw/belrator/implementation/utils/CONST$EnumSdkEnv;Lsibs/elvetix/sw/belrator/api/BELRATORInitListener;)V", "")]
		public static unsafe void Init (global::Android.App.Application p0, string p1, global::Lorderio.Elvetix.SW.Belrator.Implementation.Utils.CONST.EnumSdkEnv p2, global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORInitListener p3)
		{
			// The id joins the Java method name to its JNI signature. The static method is found
			// by this id, so its four parameter types must stay in step with the four slots filled
			// in __args.
			const string __id = "init.(Landroid/app/Application;Ljava/lang/String;Lsibs/elvetix/sw/belrator/implementation/utils/CONST$EnumSdkEnv;Lsibs/elvetix/sw/belrator/api/BELRATORInitListener;)V";
			// The string is copied into a new local reference before the try block, so the finally
			// block can delete it whether the call returns or throws.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// The four argument slots live on the stack. Their order follows the signature:
				// slot 0 is the Application and slot 3 is the listener.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// A null object is sent as IntPtr.Zero, which JNI treats as null; otherwise the
				// object's handle goes in.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				// p2 is cast to Java.Lang.Object, so the enum value passes by handle like the
				// other objects, not as a number.
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// KeepAlive holds p0, p2 and p3 until this point, so their wrappers cannot be
				// collected and their handles freed while the call runs.
				global::System.GC.KeepAlive (p0);
				// Frees the local string at once instead of leaving it until the JNI frame ends.
				JNIEnv.DeleteLocalRef (native_p1);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p3);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator']/class[@name='BelraTor']/method[@name='register' and count(parameter)=6 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='lorderio.elvetix.sw.belrator.api.BELRATORRegisterListener']]"
		[Register ("register", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lsibs/elvetix/sw/belrator/api/BELRATORRegisterListener;)V", "")]
		public static unsafe void Register (string p0, string p1, string p2, string p3, string p4, global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORRegisterListener p5)
		{
			// Five strings and a listener, listed in the signature in the same order as the six
			// slots below.
			const string __id = "register.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lsibs/elvetix/sw/belrator/api/BELRATORRegisterListener;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			try {
				// Slots 0 to 4 hold the string references in parameter order; slot 5 holds the
				// listener handle, or zero for a null listener.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				__args [5] = new JniArgumentValue ((p5 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p5).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
				JNIEnv.DeleteLocalRef (native_p4);
				// Only the listener needs KeepAlive, since the five strings are raw local
				// references that DeleteLocalRef has already freed.
				global::System.GC.KeepAlive (p5);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator']/class[@name='BelraTor']/method[@name='requestStrongAuthenticationWithoutPopup' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='lorderio.elvetix.sw.belrator.api.BELRATORRequestStrongAuthenticationWithoutPopupListener']]"
		[Register ("requestStrongAuthenticationWithoutPopup", "(Ljava/lang/String;Ljava/lang/String;Lsibs/elvetix/sw/belrator/api/BELRATORRequestStrongAuthenticationWithoutPopupListener;)V", "")]
		public static unsafe void RequestStrongAuthenticationWithoutPopup (string p0, string p1, global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORRequestStrongAuthenticationWithoutPopupListener p2)
		{
			// Two strings and a listener; the id must match
			// requestStrongAuthenticationWithoutPopup and its three-parameter signature.
			const string __id = "requestStrongAuthenticationWithoutPopup.(Ljava/lang/String;Ljava/lang/String;Lsibs/elvetix/sw/belrator/api/BELRATORRequestStrongAuthenticationWithoutPopupListener;)V";
			// Both strings become local references that the finally block deletes even if the call
			// throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				global::System.GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator']/class[@name='BelraTor']/method[@name='confirmStrongAuthentication' and count(parameter)=4 and parameter[1][@type='lorderio.elvetix.sw.belrator.model.AuthenticationData'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='lorderio.elvetix.sw.belrator.api.BELRATORConfirmStrongAuthenticationListener']]"
		[Register ("confirmStrongAuthentication", "(Lsibs/elvetix/sw/belrator/model/AuthenticationData;Ljava/lang/String;Ljava/lang/String;Lsibs/elvetix/sw/belrator/api/BELRATORConfirmStrongAuthenticationListener;)V", "")]
		public static unsafe void ConfirmStrongAuthentication (global::Lorderio.Elvetix.SW.Belrator.Model.AuthenticationData p0, string p1, string p2, global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORConfirmStrongAuthenticationListener p3)
		{
			// Here the first argument is an AuthenticationData object rather than a string, so it
			// passes by handle and only p1 and p2 are copied to Java strings.
			const string __id = "confirmStrongAuthentication.(Lsibs/elvetix/sw/belrator/model/AuthenticationData;Ljava/lang/String;Ljava/lang/String;Lsibs/elvetix/sw/belrator/api/BELRATORConfirmStrongAuthenticationListener;)V";
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// In one finally block, p0 and p3 are kept alive and both string references are
				// freed.
				global::System.GC.KeepAlive (p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				global::System.GC.KeepAlive (p3);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator']/class[@name='BelraTor']/method[@name='rejectStrongAuthentication' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='lorderio.elvetix.sw.belrator.api.BELRATORRejectStrongAuthenticationListener']]"
		[Register ("rejectStrongAuthentication", "(Ljava/lang/String;Ljava/lang/String;Lsibs/elvetix/sw/belrator/api/BELRATORRejectStrongAuthenticationListener;)V", "")]
		public static unsafe void RejectStrongAuthentication (string p0, string p1, global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORRejectStrongAuthenticationListener p2)
		{
			// Same shape as RequestStrongAuthenticationWithoutPopup, two strings and a listener,
			// but it invokes rejectStrongAuthentication.
			const string __id = "rejectStrongAuthentication.(Ljava/lang/String;Ljava/lang/String;Lsibs/elvetix/sw/belrator/api/BELRATORRejectStrongAuthenticationListener;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// A null listener is passed on as zero rather than being rejected here.
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				global::System.GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator']/class[@name='BelraTor']/method[@name='searchPendingOperations' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='lorderio.elvetix.sw.belrator.api.BELRATORPendingOperationsListener']]"
		[Register ("searchPendingOperations", "(Ljava/lang/String;Ljava/lang/String;Lsibs/elvetix/sw/belrator/api/BELRATORPendingOperationsListener;)V", "")]
		public static unsafe void SearchPendingOperations (string p0, string p1, global::Lorderio.Elvetix.SW.Belrator.Api.IBELRATORPendingOperationsListener p2)
		{
			// Calls searchPendingOperations; the three slots follow the signature order of two
			// strings and then the listener.
			const string __id = "searchPendingOperations.(Ljava/lang/String;Ljava/lang/String;Lsibs/elvetix/sw/belrator/api/BELRATORPendingOperationsListener;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				// p2 stays reachable until here, so its handle remains valid for the whole call.
				global::System.GC.KeepAlive (p2);
			}
		}
	}
}
