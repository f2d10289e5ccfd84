/*
 * Wraps the Java SmartLocation$GeofencingControl. Callers get it from SmartLocation.Geofencing or
 * build it from a SmartLocation and a geofencing provider. Add and AddAll pass GeofenceModel
 * values, Remove and RemoveAll pass strings, and each returns the control so calls can chain.
 * Start passes a transition listener and Stop calls the Java stop method. List arguments become
 * Java list references that are deleted after the call, and each virtual method has a cached
 * delegate and an n_ callback for managed overrides.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;


namespace IO.Nlopez.Smartlocation {
	public partial class SmartLocation {
		// Metadata.xml XPath class reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.GeofencingControl']"
		[global::Android.Runtime.Register ("io/nlopez/smartlocation/SmartLocation$GeofencingControl", DoNotGenerateAcw=true)]
		public partial class GeofencingControl : global::Java.Lang.Object {

			// Metadata.xml XPath constructor reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.GeofencingControl']/constructor[@name='SmartLocation.GeofencingControl' and count(parameter)=2 and parameter[1][@type='io.nlopez.smartlocation.SmartLocation'] and parameter[2][@type='io.nlopez.smartlocation.geofencing.GeofencingProvider']]"
			[Register (".ctor", "(Lio/nlopez/smartlocation/SmartLocation;Lio/nlopez/smartlocation/geofencing/GeofencingProvider;)V", "")]
			public unsafe GeofencingControl (global::IO.Nlopez.Smartlocation.SmartLocation p0, global::IO.Nlopez.Smartlocation.Geofencing.IGeofencingProvider p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero handle means the peer is being attached to an existing Java object,
				// so construction is skipped.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// SmartLocation is a concrete class whose Handle is read directly. Null
					// becomes a null Java argument.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
					// The provider interface is cast to Java.Lang.Object to reach its handle, and
					// the cast throws for other implementations.
					__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
					// StartCreateInstance allocates the Java object for this object's runtime
					// type, so managed subclasses get their own Java wrapper class.
					global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Lio/nlopez/smartlocation/SmartLocation;Lio/nlopez/smartlocation/geofencing/GeofencingProvider;)V", ((object) this).GetType (), __args);
					// The handle is set before FinishCreateInstance runs the Java constructor, so
					// callbacks during construction find this peer.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lio/nlopez/smartlocation/SmartLocation;Lio/nlopez/smartlocation/geofencing/GeofencingProvider;)V", this, __args);
				} finally {
					// Keeps both arguments alive until construction completes.
					global::System.GC.KeepAlive (p0);
					global::System.GC.KeepAlive (p1);
				}
			}

			/// <summary>
			/// Used when wrapping a Java control, such as the chained results of Add or Remove.
			/// </summary>
			protected GeofencingControl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}


			/// <summary>
			/// Delegate cache for add(GeofenceModel).
			/// </summary>
			static Delegate cb_add_Lio_nlopez_smartlocation_geofencing_model_GeofenceModel_;
			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.GeofencingControl']/method[@name='add' and count(parameter)=1 and parameter[1][@type='io.nlopez.smartlocation.geofencing.model.GeofenceModel']]"
			[Register ("add", "(Lio/nlopez/smartlocation/geofencing/model/GeofenceModel;)Lio/nlopez/smartlocation/SmartLocation$GeofencingControl;", "GetAdd_Lio_nlopez_smartlocation_geofencing_model_GeofenceModel_Handler")]
			public virtual unsafe global::IO.Nlopez.Smartlocation.SmartLocation.GeofencingControl Add (global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel p0)
			{
				// Key for add(GeofenceModel), which returns this control for chaining.
				const string __id = "add.(Lio/nlopez/smartlocation/geofencing/model/GeofenceModel;)Lio/nlopez/smartlocation/SmartLocation$GeofencingControl;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// GeofenceModel is a concrete class, so its Handle is read without a cast.
					// Null sends a null Java reference.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// If Java returns this same control, the existing managed peer is returned.
					return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.GeofencingControl> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the model peer reachable until Java returns.
					global::System.GC.KeepAlive (p0);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Connector for add(GeofenceModel).
			/// </summary>
			static Delegate GetAdd_Lio_nlopez_smartlocation_geofencing_model_GeofenceModel_Handler ()
			{
				if (cb_add_Lio_nlopez_smartlocation_geofencing_model_GeofenceModel_ == null)
					cb_add_Lio_nlopez_smartlocation_geofencing_model_GeofenceModel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Add_Lio_nlopez_smartlocation_geofencing_model_GeofenceModel_);
				return cb_add_Lio_nlopez_smartlocation_geofencing_model_GeofenceModel_;
			}

			/// <summary>
			/// Runs for Java calls to add(GeofenceModel) on a managed subclass. The model reference
			/// is borrowed.
			/// </summary>
			static IntPtr n_Add_Lio_nlopez_smartlocation_geofencing_model_GeofenceModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Nlopez.Smartlocation.SmartLocation.GeofencingControl __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.GeofencingControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// A null model reference resolves to null and is forwarded unchanged.
				global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel p0 = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::IO.Nlopez.Smartlocation.SmartLocation.GeofencingControl __ret = __this.Add (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			/// <summary>
			/// Delegate cache for addAll(List).
			/// </summary>
			static Delegate cb_addAll_Ljava_util_List_;
			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.GeofencingControl']/method[@name='addAll' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;io.nlopez.smartlocation.geofencing.model.GeofenceModel&gt;']]"
			[Register ("addAll", "(Ljava/util/List;)Lio/nlopez/smartlocation/SmartLocation$GeofencingControl;", "GetAddAll_Ljava_util_List_Handler")]
			public virtual unsafe global::IO.Nlopez.Smartlocation.SmartLocation.GeofencingControl AddAll (global::System.Collections.Generic.IList<global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel> p0)
			{
				// Key for addAll. The descriptor says only java/util/List, because Java generics
				// are erased in JNI signatures.
				const string __id = "addAll.(Ljava/util/List;)Lio/nlopez/smartlocation/SmartLocation$GeofencingControl;";
				// Gets a java.util.List local reference for the managed list before the try, so
				// the finally deletes only a handle that exists.
				IntPtr native_p0 = global::Android.Runtime.JavaList<global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel>.ToLocalJniHandle (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The list reference is the only argument.
					__args [0] = new JniArgumentValue (native_p0);
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.GeofencingControl> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deletes the local list reference after the call, so repeated calls do not
					// fill the JNI local reference table.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
					// Keeps the managed list reachable until this point as well.
					global::System.GC.KeepAlive (p0);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Connector for addAll(List).
			/// </summary>
			static Delegate GetAddAll_Ljava_util_List_Handler ()
			{
				if (cb_addAll_Ljava_util_List_ == null)
					cb_addAll_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddAll_Ljava_util_List_);
				return cb_addAll_Ljava_util_List_;
			}

			/// <summary>
			/// Runs for Java calls to addAll on a managed subclass. The Java list is exposed as a
			/// managed IList before forwarding.
			/// </summary>
			static IntPtr n_AddAll_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Nlopez.Smartlocation.SmartLocation.GeofencingControl __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.GeofencingControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// JavaList.FromJniHandle with DoNotTransfer leaves the caller's list reference
				// untouched.
				global::System.Collections.Generic.IList<global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel> p0 = global::Android.Runtime.JavaList<global::IO.Nlopez.Smartlocation.Geofencing.Model.GeofenceModel>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
				global::IO.Nlopez.Smartlocation.SmartLocation.GeofencingControl __ret = __this.AddAll (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			/// <summary>
			/// Delegate cache for remove(String).
			/// </summary>
			static Delegate cb_remove_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.GeofencingControl']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("remove", "(Ljava/lang/String;)Lio/nlopez/smartlocation/SmartLocation$GeofencingControl;", "GetRemove_Ljava_lang_String_Handler")]
			public virtual unsafe global::IO.Nlopez.Smartlocation.SmartLocation.GeofencingControl Remove (string p0)
			{
				// Key for remove(String), which returns this control for chaining.
				const string __id = "remove.(Ljava/lang/String;)Lio/nlopez/smartlocation/SmartLocation$GeofencingControl;";
				// Creates a temporary Java string. A null p0 yields a zero handle, which Java sees
				// as null.
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.GeofencingControl> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deletes the temporary Java string after the call.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Connector for remove(String).
			/// </summary>
			static Delegate GetRemove_Ljava_lang_String_Handler ()
			{
				if (cb_remove_Ljava_lang_String_ == null)
					cb_remove_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Remove_Ljava_lang_String_);
				return cb_remove_Ljava_lang_String_;
			}

			/// <summary>
			/// Runs for Java calls to remove on a managed subclass. It copies the string and
			/// forwards it.
			/// </summary>
			static IntPtr n_Remove_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Nlopez.Smartlocation.SmartLocation.GeofencingControl __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.GeofencingControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Copies the Java string without taking its reference; null gives null.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				global::IO.Nlopez.Smartlocation.SmartLocation.GeofencingControl __ret = __this.Remove (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			/// <summary>
			/// Delegate cache for removeAll(List).
			/// </summary>
			static Delegate cb_removeAll_Ljava_util_List_;
			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.GeofencingControl']/method[@name='removeAll' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.String&gt;']]"
			[Register ("removeAll", "(Ljava/util/List;)Lio/nlopez/smartlocation/SmartLocation$GeofencingControl;", "GetRemoveAll_Ljava_util_List_Handler")]
			public virtual unsafe global::IO.Nlopez.Smartlocation.SmartLocation.GeofencingControl RemoveAll (global::System.Collections.Generic.IList<string> p0)
			{
				// Key for removeAll. As with addAll, the element type is erased from the
				// descriptor, and Java declares it as a list of strings.
				const string __id = "removeAll.(Ljava/util/List;)Lio/nlopez/smartlocation/SmartLocation$GeofencingControl;";
				// Gets a java.util.List local reference for the managed string list before
				// entering the try.
				IntPtr native_p0 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.GeofencingControl> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the list reference after the call.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
					// Keeps the managed list reachable until Java has returned.
					global::System.GC.KeepAlive (p0);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Connector for removeAll(List).
			/// </summary>
			static Delegate GetRemoveAll_Ljava_util_List_Handler ()
			{
				if (cb_removeAll_Ljava_util_List_ == null)
					cb_removeAll_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_RemoveAll_Ljava_util_List_);
				return cb_removeAll_Ljava_util_List_;
			}

			/// <summary>
			/// Runs for Java calls to removeAll on a managed subclass. It wraps the borrowed list
			/// as IList of string.
			/// </summary>
			static IntPtr n_RemoveAll_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Nlopez.Smartlocation.SmartLocation.GeofencingControl __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.GeofencingControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The caller's reference is not taken over, because of DoNotTransfer.
				global::System.Collections.Generic.IList<string> p0 = global::Android.Runtime.JavaList<string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
				global::IO.Nlopez.Smartlocation.SmartLocation.GeofencingControl __ret = __this.RemoveAll (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			/// <summary>
			/// Delegate cache for start(OnGeofencingTransitionListener).
			/// </summary>
			static Delegate cb_start_Lio_nlopez_smartlocation_OnGeofencingTransitionListener_;
			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.GeofencingControl']/method[@name='start' and count(parameter)=1 and parameter[1][@type='io.nlopez.smartlocation.OnGeofencingTransitionListener']]"
			[Register ("start", "(Lio/nlopez/smartlocation/OnGeofencingTransitionListener;)V", "GetStart_Lio_nlopez_smartlocation_OnGeofencingTransitionListener_Handler")]
			public virtual unsafe void Start (global::IO.Nlopez.Smartlocation.IOnGeofencingTransitionListener p0)
			{
				// Key for start, which returns void.
				const string __id = "start.(Lio/nlopez/smartlocation/OnGeofencingTransitionListener;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A non-null listener must derive from Java.Lang.Object for this cast. Null
					// sends a null reference.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// Void call, so there is no result to wrap.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the listener peer alive for the call.
					global::System.GC.KeepAlive (p0);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Connector for start(OnGeofencingTransitionListener).
			/// </summary>
			static Delegate GetStart_Lio_nlopez_smartlocation_OnGeofencingTransitionListener_Handler ()
			{
				if (cb_start_Lio_nlopez_smartlocation_OnGeofencingTransitionListener_ == null)
					cb_start_Lio_nlopez_smartlocation_OnGeofencingTransitionListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Start_Lio_nlopez_smartlocation_OnGeofencingTransitionListener_);
				return cb_start_Lio_nlopez_smartlocation_OnGeofencingTransitionListener_;
			}

			/// <summary>
			/// Runs for Java calls to start on a managed subclass. It resolves the listener and
			/// forwards it.
			/// </summary>
			static void n_Start_Lio_nlopez_smartlocation_OnGeofencingTransitionListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Nlopez.Smartlocation.SmartLocation.GeofencingControl __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.GeofencingControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::IO.Nlopez.Smartlocation.IOnGeofencingTransitionListener p0 = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.IOnGeofencingTransitionListener> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Start (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Delegate cache for this control's stop().
			/// </summary>
			static Delegate cb_stop;
#pragma warning disable 0169
			/// <summary>
			/// Connector for Stop.
			/// </summary>
			static Delegate GetStopHandler ()
			{
				if (cb_stop == null)
					cb_stop = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Stop);
				return cb_stop;
			}

			/// <summary>
			/// Forwards a Java-side stop() to the managed Stop.
			/// </summary>
			static void n_Stop (IntPtr jnienv, IntPtr native__this)
			{
				global::IO.Nlopez.Smartlocation.SmartLocation.GeofencingControl __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.GeofencingControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Stop ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.GeofencingControl']/method[@name='stop' and count(parameter)=0]"
			[Register ("stop", "()V", "GetStopHandler")]
			public virtual unsafe void Stop ()
			{
				// Key for the parameterless, void-returning stop().
				const string __id = "stop.()V";
				try {
					// No arguments and no result.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Member table for SmartLocation$GeofencingControl, shared by all its instances.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/nlopez/smartlocation/SmartLocation$GeofencingControl", typeof (global::IO.Nlopez.Smartlocation.SmartLocation.GeofencingControl));

			/// <summary>
			/// JNI handle of the resolved GeofencingControl class.
			/// </summary>
			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Gives this nested class's member table to the base.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Threshold members that let the base tell this binding apart from managed subclasses.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// The managed type registered with _members.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

		}
	}
}
