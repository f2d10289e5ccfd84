/*
 * Exposes a Java object that holds one UICardInfo value, so managed code can read and write it
 * through JNI. The Card getter and setter call the Java accessors through the static _members
 * table, which finds the Java class and method IDs from the name-and-signature strings. The static
 * n_ methods handle calls in the other direction: when Java calls getCard or setCard on an object
 * backed by a managed subclass, they route the call to the managed Card property. Each GetXHandler
 * method creates its delegate on first use and then returns the stored copy.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Lorderio.Hcesdk.Implementlib.Services.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='TokenReqProvisioningRequest1']"
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/services/model/TokenReqProvisioningRequest1", DoNotGenerateAcw=true)]
	public class TokenReqProvisioningRequest1 : global::Java.Lang.Object {


		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='TokenReqProvisioningRequest1']/field[@name='card']"
		[Register ("card")]
		public virtual unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.UICardInfo Card {
			[Register ("getCard", "()Lsibs/hcesdk/implementlib/services/model/UICardInfo;", "GetGetCardHandler")]
			get {
				const string __id = "getCard.()Lsibs/hcesdk/implementlib/services/model/UICardInfo;";
				try {
					// The call is virtual, so an override in a Java subclass is the one that runs.
					// The result is a JNI local reference.
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef gives the local reference to the wrapper, which releases
					// it. A null Java result comes back as a null managed value.
					return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.UICardInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setCard", "(Lsibs/hcesdk/implementlib/services/model/UICardInfo;)V", "GetSetCard_Lsibs_hcesdk_implementlib_services_model_UICardInfo_Handler")]
			set {
				const string __id = "setCard.(Lsibs/hcesdk/implementlib/services/model/UICardInfo;)V";
				try {
					// A one-slot argument buffer on the stack. A null card is passed as a null
					// Java reference (IntPtr.Zero).
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the passed wrapper reachable until the JNI call returns, so its Java
					// handle is not released while Java is still using it.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// The raw JNI class handle of the Java peer type, read from the shared member table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Stores the Java class and its member IDs for this type, keyed by the name-and-signature
		/// strings used in each accessor.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/TokenReqProvisioningRequest1", typeof (TokenReqProvisioningRequest1));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, tells the base class which Java class and managed type
			// this wrapper represents. The base class uses this to decide how to dispatch virtual
			// calls made on managed subclasses.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference. transfer decides whether this wrapper takes ownership
		/// of that reference.
		/// </summary>
		protected TokenReqProvisioningRequest1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='TokenReqProvisioningRequest1']/constructor[@name='TokenReqProvisioningRequest1' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TokenReqProvisioningRequest1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, a Java object already exists for this instance, so no
			// second one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// StartCreateInstance creates the Java object for the runtime type, which may be a
				// managed subclass. SetHandle then attaches it to this wrapper, and
				// FinishCreateInstance runs the Java no-argument constructor. The handle must be
				// attached before that last step.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate cb_getCard;
		static Delegate cb_setCard_Lsibs_hcesdk_implementlib_services_model_UICardInfo_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the JNI callback delegate on the first request and returns the same instance
		/// after that.
		/// </summary>
		static Delegate GetGetCardHandler ()
		{
			if (cb_getCard == null)
				cb_getCard = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCard);
			return cb_getCard;
		}

		static IntPtr n_GetCard (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the wrapper for the Java receiver without taking ownership, because the
			// reference belongs to the calling Java frame.
			global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenReqProvisioningRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenReqProvisioningRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the Java object behind Card, or a null reference if
			// Card is null.
			return JNIEnv.ToLocalJniHandle (__this.Card);
		}

		static Delegate GetSetCard_Lsibs_hcesdk_implementlib_services_model_UICardInfo_Handler ()
		{
			if (cb_setCard_Lsibs_hcesdk_implementlib_services_model_UICardInfo_ == null)
				cb_setCard_Lsibs_hcesdk_implementlib_services_model_UICardInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCard_Lsibs_hcesdk_implementlib_services_model_UICardInfo_);
			return cb_setCard_Lsibs_hcesdk_implementlib_services_model_UICardInfo_;
		}

		static void n_SetCard_Lsibs_hcesdk_implementlib_services_model_UICardInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenReqProvisioningRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.TokenReqProvisioningRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is also wrapped without taking ownership. Assigning it goes through the
			// virtual Card setter.
			global::Lorderio.Hcesdk.Implementlib.Services.Model.UICardInfo p0 = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.UICardInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Card = p0;
		}
#pragma warning restore 0169
	}
}
