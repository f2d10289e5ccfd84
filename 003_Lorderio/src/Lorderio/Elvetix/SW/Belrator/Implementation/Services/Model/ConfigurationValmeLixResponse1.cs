/*
 * Wraps a Java response object that exposes one property, ResultStatus, of type
 * CommonErrorStatusEnum, read and written through getResultStatus and setResultStatus over JNI.
 * Although its type is named as an enum, the status is handled here as a Java object reference: it
 * travels by handle, can be null, and maps to a managed wrapper. The static _members caches the
 * class and method IDs for all instances. Cached handler delegates and n_ callbacks let Java reach
 * a managed override of the property.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ConfigurationValmeLixResponse1']"
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/implementation/services/model/ConfigurationValmeLixResponse1", DoNotGenerateAcw=true)]
	public class ConfigurationValmeLixResponse1 : global::Java.Lang.Object {
		/// <summary>
		/// JNI class name for this type; both accessors resolve their method IDs against it and
		/// cache them by name and signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/implementation/services/model/ConfigurationValmeLixResponse1", typeof (ConfigurationValmeLixResponse1));

		internal static IntPtr class_ref {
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
		/// Wraps an existing Java response without running a Java constructor; transfer states who
		/// owns the given reference.
		/// </summary>
		protected ConfigurationValmeLixResponse1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ConfigurationValmeLixResponse1']/constructor[@name='ConfigurationValmeLixResponse1' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ConfigurationValmeLixResponse1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns at once if a peer is already bound, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
			
				// Creates the Java object for the runtime type; the handle is stored before
				// FinishCreateInstance, so the wrapper is linked before construction ends.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Getter handler delegate, created on the first request and reused after that.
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
		/// Runs when Java calls getResultStatus on an object with a managed override. The status is
		/// read through the virtual property and returned as a fresh local reference that the Java
		/// caller owns.
		/// </summary>
		static IntPtr n_GetResultStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ConfigurationValmeLixResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ConfigurationValmeLixResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ResultStatus);
		}
#pragma warning restore 0169

		static Delegate cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_;
#pragma warning disable 0169
		static Delegate GetSetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_Handler ()
		{
			if (cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_ == null)
				cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_);
			return cb_setResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_;
		}

		/// <summary>
		/// Converts the borrowed argument handle into its CommonErrorStatusEnum wrapper with
		/// DoNotTransfer, then assigns it through the virtual property so the override runs.
		/// </summary>
		static void n_SetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ConfigurationValmeLixResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ConfigurationValmeLixResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum p0 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ResultStatus = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ConfigurationValmeLixResponse1']/method[@name='getResultStatus' and count(parameter)=0]"
		public virtual unsafe global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum ResultStatus {
			// Signature ()L...CommonErrorStatusEnum; takes no arguments and returns an object
			// reference.
			[Register ("getResultStatus", "()Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;", "GetGetResultStatusHandler")]
			get {
				const string __id = "getResultStatus.()Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;";

				try {
					// Calls Java and receives a local reference to the status object.
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets GetObject take over and release that local reference,
					// returning the existing or a new managed wrapper, or null when Java returned
					// null.
					return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.CommonErrorStatusEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setResultStatus", "(Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;)V", "GetSetResultStatus_Lsibs_elvetix_sw_belrator_implementation_services_model_CommonErrorStatusEnum_Handler")]
			set {
				const string __id = "setResultStatus.(Lsibs/elvetix/sw/belrator/implementation/services/model/CommonErrorStatusEnum;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null status becomes a zero handle, which Java sees as null; otherwise the
					// wrapper's own handle is passed directly.
					__args [0] = new JniArgumentValue ((object) value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Holds the status wrapper alive until setResultStatus returns, so its handle
					// stays valid for the whole JNI call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

	}
}
