/*
 * Wraps a Java object holding one result-status value, exposed as ResultStatus. Managed reads and
 * writes call the Java getResultStatus and setResultStatus through _members by name-and-signature
 * key. The getter wraps the returned enum object in a managed peer. The cached Get...Handler
 * delegates route Java calls into n_GetResultStatus and n_SetResultStatus..., which look up the
 * managed peer and use the same virtual property, so a managed override is what Java callers
 * reach. The public constructor creates the Java object that every later call depends on.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Hcesdk.Implementlib.Services.Model {
	[Register ("lorderio/hcesdk/implementlib/services/model/UserAuthenticatedResponse1", DoNotGenerateAcw=true)]
	public partial class UserAuthenticatedResponse1 : global::Java.Lang.Object {

		/// <summary>
		/// Shared lookup table for this class's Java name, managed type and method keys.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/UserAuthenticatedResponse1", typeof (UserAuthenticatedResponse1));
		/// <summary>
		/// Handle of the Java class reference, the same value ThresholdClass returns.
		/// </summary>
		internal  new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object this class's member table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Lets the base class compare the runtime type with this one to detect a managed subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference. The transfer argument decides whether the peer takes
		/// ownership of it.
		/// </summary>
		protected UserAuthenticatedResponse1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a Java object with the no-argument constructor and attaches it to this peer.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe UserAuthenticatedResponse1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already present means the Java object exists, so none is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() makes a managed subclass produce its own Java class.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// SetHandle takes over the new local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// The Java constructor runs after the handle is set, so its callbacks can reach
				// this peer.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getResultStatus, created on first request.
		/// </summary>
		static Delegate cb_getResultStatus;
#pragma warning disable 0169
		static Delegate GetGetResultStatusHandler ()
		{
			// Unlocked lazy creation. A race only produces equal delegates.
			if (cb_getResultStatus == null)
				cb_getResultStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetResultStatus);
			return cb_getResultStatus;
		}

		/// <summary>
		/// Java entry point: maps the Java this to its peer and returns the property value.
		/// </summary>
		static IntPtr n_GetResultStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.UserAuthenticatedResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.UserAuthenticatedResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null status becomes a zero handle. Otherwise a new local reference is returned.
			return JNIEnv.ToLocalJniHandle (__this.ResultStatus);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java calls to setResultStatus.
		/// </summary>
		static Delegate cb_setResultStatus_Lsibs_hcesdk_implementlib_services_model_UserAuthenticatedResultStatusEnum_;
#pragma warning disable 0169
		static Delegate GetSetResultStatus_Lsibs_hcesdk_implementlib_services_model_UserAuthenticatedResultStatusEnum_Handler ()
		{
			if (cb_setResultStatus_Lsibs_hcesdk_implementlib_services_model_UserAuthenticatedResultStatusEnum_ == null)
				cb_setResultStatus_Lsibs_hcesdk_implementlib_services_model_UserAuthenticatedResultStatusEnum_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetResultStatus_Lsibs_hcesdk_implementlib_services_model_UserAuthenticatedResultStatusEnum_);
			return cb_setResultStatus_Lsibs_hcesdk_implementlib_services_model_UserAuthenticatedResultStatusEnum_;
		}

		static void n_SetResultStatus_Lsibs_hcesdk_implementlib_services_model_UserAuthenticatedResultStatusEnum_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.UserAuthenticatedResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.UserAuthenticatedResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java argument without taking over its reference. A zero handle yields
			// null.
			global::Lorderio.Hcesdk.Implementlib.Services.Model.UserAuthenticatedResultStatusEnum? p0 = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.UserAuthenticatedResultStatusEnum> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Uses the virtual property, so a managed override runs.
			__this.ResultStatus = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwarded to the Java getter and setter. Null may be read or written.
		/// </summary>
		public virtual unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.UserAuthenticatedResultStatusEnum? ResultStatus {
			[Register ("getResultStatus", "()Lsibs/hcesdk/implementlib/services/model/UserAuthenticatedResultStatusEnum;", "GetGetResultStatusHandler")]
			get {
				// The name.signature key that _members resolves to a Java method ID.
				const string __id = "getResultStatus.()Lsibs/hcesdk/implementlib/services/model/UserAuthenticatedResultStatusEnum;";
				try {
					// A virtual call, so the Java object's own override is used.
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The returned local reference is released after the peer lookup.
					return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.UserAuthenticatedResultStatusEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			[Register ("setResultStatus", "(Lsibs/hcesdk/implementlib/services/model/UserAuthenticatedResultStatusEnum;)V", "GetSetResultStatus_Lsibs_hcesdk_implementlib_services_model_UserAuthenticatedResultStatusEnum_Handler")]
			set {
				const string __id = "setResultStatus.(Lsibs/hcesdk/implementlib/services/model/UserAuthenticatedResultStatusEnum;)V";
				try {
					// A single stack-allocated argument slot for this call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null maps to a zero handle, and other values pass their existing Java
					// handle.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value reachable until the Java call returns.
					GC.KeepAlive (value);
				}
			}
		}

	}
}
