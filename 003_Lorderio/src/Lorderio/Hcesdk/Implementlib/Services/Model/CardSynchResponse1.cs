/*
 * Wraps a Java response object that carries a list of CardSynchInfo results and an overall result
 * status. The card list is read-only here: its getter calls Java and converts the java.util.List
 * that comes back, and only a getter callback is registered for it. The result status can be read
 * and written, passing CardSynchResultStatusEnum objects by handle. As in the other model
 * wrappers, the n_ callbacks and their lazily cached delegates carry Java calls into managed
 * overrides, while every managed call goes through the static member table.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Hcesdk.Implementlib.Services.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardSynchResponse1']"
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/services/model/CardSynchResponse1", DoNotGenerateAcw=true)]
	public class CardSynchResponse1 : global::Java.Lang.Object {
		/// <summary>
		/// Member table bound to the Java response class; the getCardInfo, getResultStatus and
		/// setResultStatus signatures resolve through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/CardSynchResponse1", typeof (CardSynchResponse1));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java response that already exists; transfer says whether
		/// the wrapper owns the passed reference.
		/// </summary>
		protected CardSynchResponse1 (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardSynchResponse1']/constructor[@name='CardSynchResponse1' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CardSynchResponse1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the Java side created the object first, so
			// returning here avoids allocating a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Allocates for the runtime type so a managed subclass gets a matching Java
				// object.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle is attached before the Java constructor runs, so the wrapper already
				// owns the object if that constructor throws.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the getCardInfo callback; there is no setter delegate because the
		/// property has no setter.
		/// </summary>
		static Delegate cb_getCardInfo;
#pragma warning disable 0169
		static Delegate GetGetCardInfoHandler ()
		{
			if (cb_getCardInfo == null)
				cb_getCardInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardInfo);
			return cb_getCardInfo;
		}

		/// <summary>
		/// Java-to-managed getter entry: converts the managed card list into a new local
		/// java.util.List reference for the Java caller.
		/// </summary>
		static IntPtr n_GetCardInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchInfo>.ToLocalJniHandle (__this.CardInfo);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardSynchResponse1']/method[@name='getCardInfo' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchInfo> CardInfo {
			// Each read calls Java getCardInfo and converts the returned list to a managed IList
			// of CardSynchInfo; the conversion takes over the local reference.
			[Register ("getCardInfo", "()Ljava/util/List;", "GetGetCardInfoHandler")]
			get {
				const string __id = "getCardInfo.()Ljava/util/List;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaList<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Lazily created delegate for the getResultStatus callback, reused after the first
		/// request.
		/// </summary>
		static Delegate cb_getResultStatus;
#pragma warning disable 0169
		static Delegate GetGetResultStatusHandler ()
		{
			if (cb_getResultStatus == null)
				cb_getResultStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetResultStatus);
			return cb_getResultStatus;
		}

		/// <summary>
		/// Java-to-managed getter entry; it returns a new local reference to the enum object held
		/// by the managed property.
		/// </summary>
		static IntPtr n_GetResultStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ResultStatus);
		}
#pragma warning restore 0169

		static Delegate cb_setResultStatus_Lsibs_hcesdk_implementlib_services_model_CardSynchResultStatusEnum_;
#pragma warning disable 0169
		static Delegate GetSetResultStatus_Lsibs_hcesdk_implementlib_services_model_CardSynchResultStatusEnum_Handler ()
		{
			if (cb_setResultStatus_Lsibs_hcesdk_implementlib_services_model_CardSynchResultStatusEnum_ == null)
				cb_setResultStatus_Lsibs_hcesdk_implementlib_services_model_CardSynchResultStatusEnum_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetResultStatus_Lsibs_hcesdk_implementlib_services_model_CardSynchResultStatusEnum_);
			return cb_setResultStatus_Lsibs_hcesdk_implementlib_services_model_CardSynchResultStatusEnum_;
		}

		/// <summary>
		/// Java-to-managed setter entry: looks up the managed wrapper of the incoming enum without
		/// taking the caller's reference, then assigns it through the property.
		/// </summary>
		static void n_SetResultStatus_Lsibs_hcesdk_implementlib_services_model_CardSynchResultStatusEnum_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchResultStatusEnum p0 = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchResultStatusEnum> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ResultStatus = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardSynchResponse1']/method[@name='getResultStatus' and count(parameter)=0]"
		public virtual unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchResultStatusEnum ResultStatus {
			// The getter wraps the returned Java enum constant in its managed peer, which takes
			// over the local reference.
			[Register ("getResultStatus", "()Lsibs/hcesdk/implementlib/services/model/CardSynchResultStatusEnum;", "GetGetResultStatusHandler")]
			get {
				const string __id = "getResultStatus.()Lsibs/hcesdk/implementlib/services/model/CardSynchResultStatusEnum;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchResultStatusEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setResultStatus", "(Lsibs/hcesdk/implementlib/services/model/CardSynchResultStatusEnum;)V", "GetSetResultStatus_Lsibs_hcesdk_implementlib_services_model_CardSynchResultStatusEnum_Handler")]
			set {
				const string __id = "setResultStatus.(Lsibs/hcesdk/implementlib/services/model/CardSynchResultStatusEnum;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null status is sent as a zero handle, which Java sees as null; otherwise
					// the wrapper's existing handle is passed, so there is no local reference to
					// delete.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the enum wrapper reachable until the Java setter returns, so its
					// handle stays valid during the call.
					GC.KeepAlive (value);
				}
			}
		}

	}
}
