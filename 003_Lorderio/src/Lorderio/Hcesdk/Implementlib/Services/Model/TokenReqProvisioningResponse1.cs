/*
 * Exposes a Java object that carries a card ID string and a TokenProvisioningResultStatusEnum
 * result, with JNI calls in both directions. The CardID and ResultStatus accessors call the Java
 * getters and setters through the static _members table. Strings are copied between managed and
 * Java form on every access; the status is passed as a Java object reference. The static n_
 * methods let Java calls reach managed overrides in subclasses, and the GetXHandler methods create
 * their delegates on first use and return the stored copy after that.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;


namespace Lorderio.Hcesdk.Implementlib.Services.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='TokenReqProvisioningResponse1']"
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/services/model/TokenReqProvisioningResponse1", DoNotGenerateAcw=true)]
	public class TokenReqProvisioningResponse1 : global::Java.Lang.Object {


		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='TokenReqProvisioningResponse1']/field[@name='cardID']"
		[Register ("cardID")]
		public virtual unsafe string CardID {
			[Register ("getCardID", "()Ljava/lang/String;", "GetGetCardIDHandler")]
			get {
				const string __id = "getCardID.()Ljava/lang/String;";
				try {
					// This virtual call returns a JNI local reference to a Java string, or a null
					// reference.
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Copies the Java string into a managed string and frees the local reference.
					// A null reference gives a null string.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setCardID", "(Ljava/lang/String;)V", "GetSetCardID_Ljava_lang_String_Handler")]
			set {
				const string __id = "setCardID.(Ljava/lang/String;)V";
				// Creates a Java string local reference holding a copy of value. A null value
				// becomes a null reference.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deletes the local reference even if the call throws. Without this, repeated
					// sets would keep filling the thread's local reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='TokenReqProvisioningResponse1']/field[@name='resultStatus']"
		[Register ("resultStatus")]
		public virtual unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenProvisioningResultStatusEnum ResultStatus {
			[Register ("getResultStatus", "()Lsibs/hcesdk/implementlib/services/model/TokenProvisioningResultStatusEnum;", "GetGetResultStatusHandler")]
			get {
				const string __id = "getResultStatus.()Lsibs/hcesdk/implementlib/services/model/TokenProvisioningResultStatusEnum;";
				try {
					// Returns a local reference to the Java enum constant, or a null reference.
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The wrapper takes the local reference and releases it. A null result becomes
					// null.
					return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenProvisioningResultStatusEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setResultStatus", "(Lsibs/hcesdk/implementlib/services/model/TokenProvisioningResultStatusEnum;)V", "GetSetResultStatus_Lsibs_hcesdk_implementlib_services_model_TokenProvisioningResultStatusEnum_Handler")]
			set {
				const string __id = "setResultStatus.(Lsibs/hcesdk/implementlib/services/model/TokenProvisioningResultStatusEnum;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null status is passed to Java as a null reference.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the enum wrapper reachable until the JNI call returns, so its handle
					// stays valid during the call.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// The raw JNI class handle of the Java peer type, taken from _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Stores the Java class and its method IDs for this type, keyed by the name-and-signature
		/// strings used in each accessor.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/TokenReqProvisioningResponse1", typeof (TokenReqProvisioningResponse1));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, tells the base class which Java class and managed type
			// this wrapper represents, so it can dispatch calls correctly for subclasses.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference, taking ownership or not according to transfer.
		/// </summary>
		protected TokenReqProvisioningResponse1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='TokenReqProvisioningResponse1']/constructor[@name='TokenReqProvisioningResponse1' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TokenReqProvisioningResponse1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, the Java object already exists, so creating it again is
			// skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// First the Java object is created for the runtime type and attached to this
				// wrapper. Only then is the no-argument Java constructor run, because that step
				// needs the handle to be set.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate cb_getCardID;
		static Delegate cb_setCardID_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the callback delegate on the first request and returns the stored one on later
		/// requests.
		/// </summary>
		static Delegate GetGetCardIDHandler ()
		{
			if (cb_getCardID == null)
				cb_getCardID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardID);
			return cb_getCardID;
		}

		static IntPtr n_GetCardID (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed wrapper for the Java receiver without taking ownership of its
			// reference.
			global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenReqProvisioningResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenReqProvisioningResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new Java string local reference to the Java caller. A null CardID gives a
			// null reference.
			return JNIEnv.NewString (__this.CardID);
		}

		static Delegate GetSetCardID_Ljava_lang_String_Handler ()
		{
			if (cb_setCardID_Ljava_lang_String_ == null)
				cb_setCardID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCardID_Ljava_lang_String_);
			return cb_setCardID_Ljava_lang_String_;
		}

		static void n_SetCardID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenReqProvisioningResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenReqProvisioningResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java argument into a managed string without freeing the caller's
			// reference. Assigning it goes through the virtual CardID setter.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CardID = p0;
		}
#pragma warning restore 0169

		static Delegate cb_getResultStatus;
		static Delegate cb_setResultStatus_Lsibs_hcesdk_implementlib_services_model_TokenProvisioningResultStatusEnum_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the status getter callback delegate on the first request and reuses it after
		/// that.
		/// </summary>
		static Delegate GetGetResultStatusHandler ()
		{
			if (cb_getResultStatus == null)
				cb_getResultStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetResultStatus);
			return cb_getResultStatus;
		}

		static IntPtr n_GetResultStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenReqProvisioningResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenReqProvisioningResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the Java object behind ResultStatus, or a null
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.ResultStatus);
		}

		static Delegate GetSetResultStatus_Lsibs_hcesdk_implementlib_services_model_TokenProvisioningResultStatusEnum_Handler ()
		{
			if (cb_setResultStatus_Lsibs_hcesdk_implementlib_services_model_TokenProvisioningResultStatusEnum_ == null)
				cb_setResultStatus_Lsibs_hcesdk_implementlib_services_model_TokenProvisioningResultStatusEnum_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetResultStatus_Lsibs_hcesdk_implementlib_services_model_TokenProvisioningResultStatusEnum_);
			return cb_setResultStatus_Lsibs_hcesdk_implementlib_services_model_TokenProvisioningResultStatusEnum_;
		}

		static void n_SetResultStatus_Lsibs_hcesdk_implementlib_services_model_TokenProvisioningResultStatusEnum_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenReqProvisioningResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenReqProvisioningResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java argument without taking ownership, because the reference belongs to
			// the Java caller.
			global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenProvisioningResultStatusEnum p0 = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenProvisioningResultStatusEnum> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ResultStatus = p0;
		}
#pragma warning restore 0169
	}
}
