/*
 * Wraps a Java request object whose only property, Data, holds a ValmeLixConfigData object, and
 * reads and writes it through the Java getData and setData methods over JNI. The static _members
 * caches the class and method IDs that all instances share. The n_ callbacks and their cached
 * delegates let Java reach a managed subclass that overrides Data. The public constructor creates
 * a new Java object, and the protected one wraps an existing reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ConfigurationValmeLixRequest1']"
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/implementation/services/model/ConfigurationValmeLixRequest1", DoNotGenerateAcw=true)]
	public class ConfigurationValmeLixRequest1 : global::Java.Lang.Object {
		/// <summary>
		/// JNI class name for this type; getData and setData are resolved against it and cached
		/// under their name-plus-signature keys.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/implementation/services/model/ConfigurationValmeLixRequest1", typeof (ConfigurationValmeLixRequest1));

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

		protected ConfigurationValmeLixRequest1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ConfigurationValmeLixRequest1']/constructor[@name='ConfigurationValmeLixRequest1' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ConfigurationValmeLixRequest1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A peer bound earlier, during base or derived construction, must not be replaced by a
			// second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
			
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The wrapper takes over the new local reference before FinishCreateInstance
				// completes construction.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Getter handler delegate, created on the first request that goes through the name in the
		/// Register attribute, then reused.
		/// </summary>
		static Delegate cb_getData;
#pragma warning disable 0169
		static Delegate GetGetDataHandler ()
		{
			if (cb_getData == null)
				cb_getData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetData);
			return cb_getData;
		}

		/// <summary>
		/// Java-to-managed getter: reads the virtual Data, so an override runs, and returns it as a
		/// new local reference from JNIEnv.ToLocalJniHandle, which the Java caller then owns.
		/// </summary>
		static IntPtr n_GetData (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ConfigurationValmeLixRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ConfigurationValmeLixRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Data);
		}
#pragma warning restore 0169

		static Delegate cb_setData_Lsibs_elvetix_sw_belrator_implementation_services_model_ValmeLixConfigData_;
#pragma warning disable 0169
		static Delegate GetSetData_Lsibs_elvetix_sw_belrator_implementation_services_model_ValmeLixConfigData_Handler ()
		{
			if (cb_setData_Lsibs_elvetix_sw_belrator_implementation_services_model_ValmeLixConfigData_ == null)
				cb_setData_Lsibs_elvetix_sw_belrator_implementation_services_model_ValmeLixConfigData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetData_Lsibs_elvetix_sw_belrator_implementation_services_model_ValmeLixConfigData_);
			return cb_setData_Lsibs_elvetix_sw_belrator_implementation_services_model_ValmeLixConfigData_;
		}

		/// <summary>
		/// Both handles are borrowed from the JNI caller, hence DoNotTransfer. The argument is
		/// mapped to its managed wrapper before the assignment, so an override receives a
		/// ValmeLixConfigData rather than a raw pointer.
		/// </summary>
		static void n_SetData_Lsibs_elvetix_sw_belrator_implementation_services_model_ValmeLixConfigData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ConfigurationValmeLixRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ConfigurationValmeLixRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ValmeLixConfigData p0 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ValmeLixConfigData> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Data = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ConfigurationValmeLixRequest1']/method[@name='getData' and count(parameter)=0]"
		public virtual unsafe global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ValmeLixConfigData Data {
			[Register ("getData", "()Lsibs/elvetix/sw/belrator/implementation/services/model/ValmeLixConfigData;", "GetGetDataHandler")]
			get {
				const string __id = "getData.()Lsibs/elvetix/sw/belrator/implementation/services/model/ValmeLixConfigData;";

				try {
					// Returns a JNI local reference to the Java result.
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// With TransferLocalRef, GetObject takes over and releases that local
					// reference and returns the managed wrapper for it, or null when Java returned
					// null.
					return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ValmeLixConfigData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setData", "(Lsibs/elvetix/sw/belrator/implementation/services/model/ValmeLixConfigData;)V", "GetSetData_Lsibs_elvetix_sw_belrator_implementation_services_model_ValmeLixConfigData_Handler")]
			set {
				const string __id = "setData.(Lsibs/elvetix/sw/belrator/implementation/services/model/ValmeLixConfigData;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is passed as a zero handle, which Java sees as null; otherwise
					// the wrapper's existing handle is passed without creating a new reference.
					__args [0] = new JniArgumentValue ((object) value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the managed wrapper reachable until the JNI call returns, so it cannot
					// be collected, with its handle released, while Java still uses the argument.
					global::System.GC.KeepAlive (value);
				}
			}
		}

	}
}
