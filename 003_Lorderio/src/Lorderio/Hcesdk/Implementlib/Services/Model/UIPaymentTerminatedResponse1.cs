/*
 * Wraps a Java object that carries one result-status value and exposes it to managed code as the
 * ResultStatus property. Managed reads and writes go through _members, which looks up the Java
 * method by its name-and-signature key and calls it over JNI. The getter turns the returned enum
 * object into a managed peer. In the other direction, the Get...Handler methods build and cache
 * delegates that let Java call n_GetResultStatus and n_SetResultStatus..., which find the managed
 * peer and forward to the same virtual property, so an override in a managed subclass is what Java
 * sees. The public constructor must create the Java object first, because every call needs a valid
 * Handle.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Hcesdk.Implementlib.Services.Model {
	[Register ("lorderio/hcesdk/implementlib/services/model/UIPaymentTerminatedResponse1", DoNotGenerateAcw=true)]
	public partial class UIPaymentTerminatedResponse1 : global::Java.Lang.Object {

		/// <summary>
		/// One lookup table for the whole class, shared by all instances. It holds the Java class
		/// name and the managed type, and resolves the method keys used below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/UIPaymentTerminatedResponse1", typeof (UIPaymentTerminatedResponse1));
		/// <summary>
		/// Handle of the Java class reference held by _members. ThresholdClass returns the same
		/// value.
		/// </summary>
		internal  new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets the base Java.Lang.Object machinery use this class's member table instead of its
		/// own.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Pairs the Java class handle with ThresholdType, so the base class can tell this exact
		/// type apart from a managed subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. The transfer argument decides whether this peer takes
		/// over the given reference or leaves it with the caller.
		/// </summary>
		protected UIPaymentTerminatedResponse1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java object through its no-argument constructor and binds it to this peer.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe UIPaymentTerminatedResponse1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java object already exists, for example when Java
			// created it and the runtime is activating this peer. In that case no second Java
			// object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() means a managed subclass gets an instance of its own Java
				// class, not of this one.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// SetHandle takes ownership of the new local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// The Java constructor body runs only after the handle is set, so a callback it
				// makes can already find this peer.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate that Java uses to call getResultStatus on a managed peer. It is built on
		/// first request and then reused.
		/// </summary>
		static Delegate cb_getResultStatus;
#pragma warning disable 0169
		/// <summary>
		/// Named in the getter's Register attribute. It is looked up when native methods are
		/// registered for a managed subclass.
		/// </summary>
		static Delegate GetGetResultStatusHandler ()
		{
			// No lock is taken. A race can only build two equal delegates around the same method.
			if (cb_getResultStatus == null)
				cb_getResultStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetResultStatus);
			return cb_getResultStatus;
		}

		/// <summary>
		/// Java entry point. native__this is the Java object, which is mapped back to its managed
		/// peer.
		/// </summary>
		static IntPtr n_GetResultStatus (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference belongs to the calling JNI frame.
			global::Lorderio.Hcesdk.Implementlib.Services.Model.UIPaymentTerminatedResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.UIPaymentTerminatedResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a new local reference to the enum object, or zero for null, as Java's return
			// value.
			return JNIEnv.ToLocalJniHandle (__this.ResultStatus);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java calls to setResultStatus, built lazily like cb_getResultStatus.
		/// </summary>
		static Delegate cb_setResultStatus_Lsibs_hcesdk_implementlib_services_model_UIPaymentTerminatedResultStatusEnum_;
#pragma warning disable 0169
		static Delegate GetSetResultStatus_Lsibs_hcesdk_implementlib_services_model_UIPaymentTerminatedResultStatusEnum_Handler ()
		{
			if (cb_setResultStatus_Lsibs_hcesdk_implementlib_services_model_UIPaymentTerminatedResultStatusEnum_ == null)
				cb_setResultStatus_Lsibs_hcesdk_implementlib_services_model_UIPaymentTerminatedResultStatusEnum_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetResultStatus_Lsibs_hcesdk_implementlib_services_model_UIPaymentTerminatedResultStatusEnum_);
			return cb_setResultStatus_Lsibs_hcesdk_implementlib_services_model_UIPaymentTerminatedResultStatusEnum_;
		}

		/// <summary>
		/// Java entry point for the setter. The peer and the argument are both looked up without
		/// taking over their references.
		/// </summary>
		static void n_SetResultStatus_Lsibs_hcesdk_implementlib_services_model_UIPaymentTerminatedResultStatusEnum_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.UIPaymentTerminatedResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.UIPaymentTerminatedResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A zero native_p0 yields null, which is then stored as-is.
			global::Lorderio.Hcesdk.Implementlib.Services.Model.UIPaymentTerminatedResultStatusEnum? p0 = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.UIPaymentTerminatedResultStatusEnum> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual property, so a subclass override runs.
			__this.ResultStatus = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads and writes are forwarded to the Java getter and setter. Null is a valid value in
		/// both directions.
		/// </summary>
		public virtual unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.UIPaymentTerminatedResultStatusEnum? ResultStatus {
			[Register ("getResultStatus", "()Lsibs/hcesdk/implementlib/services/model/UIPaymentTerminatedResultStatusEnum;", "GetGetResultStatusHandler")]
			get {
				// The name.signature key that _members uses to find the Java method ID.
				const string __id = "getResultStatus.()Lsibs/hcesdk/implementlib/services/model/UIPaymentTerminatedResultStatusEnum;";
				try {
					// A virtual call, so an override in the object's actual Java class is used.
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetObject releases the returned local reference once it has found or made
					// the peer.
					return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.UIPaymentTerminatedResultStatusEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			[Register ("setResultStatus", "(Lsibs/hcesdk/implementlib/services/model/UIPaymentTerminatedResultStatusEnum;)V", "GetSetResultStatus_Lsibs_hcesdk_implementlib_services_model_UIPaymentTerminatedResultStatusEnum_Handler")]
			set {
				const string __id = "setResultStatus.(Lsibs/hcesdk/implementlib/services/model/UIPaymentTerminatedResultStatusEnum;)V";
				try {
					// One JNI argument slot on the stack, valid only for this call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null is passed as a zero handle. Any other value is passed by its existing
					// Java handle.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value from being collected while Java uses its handle during the call.
					GC.KeepAlive (value);
				}
			}
		}

	}
}
