/*
 * Wraps the Java nested class SmartLocation$ActivityRecognitionControl. Callers obtain one from
 * SmartLocation.Activity or ActivityRecognition, or build one from a SmartLocation and an activity
 * provider. Config and Get each return a control wrapper, so calls can be chained; Start passes a
 * listener to Java, Stop calls the Java stop method, and LastActivity reads a DetectedActivity
 * back. Every overridable member has a cached delegate and a static n_ callback, found through the
 * connector named in its Register attribute.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace IO.Nlopez.Smartlocation {
	public partial class SmartLocation {
		// Metadata.xml XPath class reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.ActivityRecognitionControl']"
		[global::Android.Runtime.Register ("io/nlopez/smartlocation/SmartLocation$ActivityRecognitionControl", DoNotGenerateAcw=true)]
		public partial class ActivityRecognitionControl : global::Java.Lang.Object {

			// Metadata.xml XPath constructor reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.ActivityRecognitionControl']/constructor[@name='SmartLocation.ActivityRecognitionControl' and count(parameter)=2 and parameter[1][@type='io.nlopez.smartlocation.SmartLocation'] and parameter[2][@type='io.nlopez.smartlocation.activity.ActivityProvider']]"
			[Register (".ctor", "(Lio/nlopez/smartlocation/SmartLocation;Lio/nlopez/smartlocation/activity/ActivityProvider;)V", "")]
			public unsafe ActivityRecognitionControl (global::IO.Nlopez.Smartlocation.SmartLocation p0, global::IO.Nlopez.Smartlocation.Activity.IActivityProvider p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero handle means the Java object already exists and this managed peer is
				// being attached to it, so creating a second Java instance is skipped.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// Two stack slots, one per constructor parameter, in declaration order.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// SmartLocation is a concrete Java.Lang.Object subclass, so its Handle is read
					// without a cast. Null becomes a null Java argument.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
					// The provider is an interface, so it is cast to reach its handle. An
					// implementation that does not derive from Java.Lang.Object throws
					// InvalidCastException here.
					__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
					// Construction happens in two steps. StartCreateInstance allocates the Java
					// object and is given GetType(), so that a managed subclass gets its own Java
					// wrapper class instead of the plain nested class.
					global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Lio/nlopez/smartlocation/SmartLocation;Lio/nlopez/smartlocation/activity/ActivityProvider;)V", ((object) this).GetType (), __args);
					// The handle is attached before FinishCreateInstance runs the Java
					// constructor, so a callback made by that constructor can already find this
					// peer.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lio/nlopez/smartlocation/SmartLocation;Lio/nlopez/smartlocation/activity/ActivityProvider;)V", this, __args);
				} finally {
					// Both arguments stay reachable until the Java constructor has finished.
					global::System.GC.KeepAlive (p0);
					global::System.GC.KeepAlive (p1);
				}
			}

			/// <summary>
			/// Used when an existing Java control is wrapped, for example the result of
			/// SmartLocation.Activity or of Config and Get.
			/// </summary>
			protected ActivityRecognitionControl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}


			/// <summary>
			/// Delegate cache for the getLastActivity callback. Each nested control class declares
			/// its own static caches, so same-named fields such as cb_get and cb_stop in the other
			/// controls do not collide.
			/// </summary>
			static Delegate cb_getLastActivity;
#pragma warning disable 0169
			/// <summary>
			/// Connector named on the LastActivity getter. The delegate is built on the first
			/// request.
			/// </summary>
			static Delegate GetGetLastActivityHandler ()
			{
				if (cb_getLastActivity == null)
					cb_getLastActivity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLastActivity);
				return cb_getLastActivity;
			}

			/// <summary>
			/// Runs when Java calls getLastActivity on an object whose managed peer overrides
			/// LastActivity. It reads the property and returns the result as a new local reference.
			/// </summary>
			static IntPtr n_GetLastActivity (IntPtr jnienv, IntPtr native__this)
			{
				global::IO.Nlopez.Smartlocation.SmartLocation.ActivityRecognitionControl __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.ActivityRecognitionControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.LastActivity);
			}
#pragma warning restore 0169

			/// <summary>
			/// Read-only property bound to Java getLastActivity(). The Register attribute sits on
			/// the getter because the getter is the member tied to the Java method.
			/// </summary>
			public virtual unsafe global::Android.Gms.Location.DetectedActivity LastActivity {
				// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.ActivityRecognitionControl']/method[@name='getLastActivity' and count(parameter)=0]"
				[Register ("getLastActivity", "()Lcom/google/android/gms/location/DetectedActivity;", "GetGetLastActivityHandler")]
				get {
					// Key for the parameterless getLastActivity, which returns a DetectedActivity.
					const string __id = "getLastActivity.()Lcom/google/android/gms/location/DetectedActivity;";
					try {
						// Every read makes a new JNI call and nothing is cached on the managed
						// side. A null Java result reads as null.
						global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						return global::Java.Lang.Object.GetObject<global::Android.Gms.Location.DetectedActivity> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// Delegate cache for the config(ActivityParams) callback.
			/// </summary>
			static Delegate cb_config_Lio_nlopez_smartlocation_activity_config_ActivityParams_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for Config, referenced from its Register attribute.
			/// </summary>
			static Delegate GetConfig_Lio_nlopez_smartlocation_activity_config_ActivityParams_Handler ()
			{
				if (cb_config_Lio_nlopez_smartlocation_activity_config_ActivityParams_ == null)
					cb_config_Lio_nlopez_smartlocation_activity_config_ActivityParams_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Config_Lio_nlopez_smartlocation_activity_config_ActivityParams_);
				return cb_config_Lio_nlopez_smartlocation_activity_config_ActivityParams_;
			}

			/// <summary>
			/// Callback for config(ActivityParams). The borrowed params reference is resolved and
			/// passed to the managed Config, and the control it returns goes back to Java as a new
			/// local reference.
			/// </summary>
			static IntPtr n_Config_Lio_nlopez_smartlocation_activity_config_ActivityParams_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Nlopez.Smartlocation.SmartLocation.ActivityRecognitionControl __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.ActivityRecognitionControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::IO.Nlopez.Smartlocation.Activity.Config.ActivityParams p0 = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.Activity.Config.ActivityParams> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::IO.Nlopez.Smartlocation.SmartLocation.ActivityRecognitionControl __ret = __this.Config (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			/// <summary>
			/// Delegate cache for the get() callback of this control.
			/// </summary>
			static Delegate cb_get;
#pragma warning disable 0169
			/// <summary>
			/// Connector for Get.
			/// </summary>
			static Delegate GetGetHandler ()
			{
				if (cb_get == null)
					cb_get = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Get);
				return cb_get;
			}

			/// <summary>
			/// Forwards a Java-side get() to the managed Get(), which may be overridden.
			/// </summary>
			static IntPtr n_Get (IntPtr jnienv, IntPtr native__this)
			{
				global::IO.Nlopez.Smartlocation.SmartLocation.ActivityRecognitionControl __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.ActivityRecognitionControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Get ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Java start returns void, so the delegate is cast to a void-returning shape that
			/// takes one reference argument.
			/// </summary>
			static Delegate cb_start_Lio_nlopez_smartlocation_OnActivityUpdatedListener_;
#pragma warning disable 0169
			static Delegate GetStart_Lio_nlopez_smartlocation_OnActivityUpdatedListener_Handler ()
			{
				if (cb_start_Lio_nlopez_smartlocation_OnActivityUpdatedListener_ == null)
					cb_start_Lio_nlopez_smartlocation_OnActivityUpdatedListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Start_Lio_nlopez_smartlocation_OnActivityUpdatedListener_);
				return cb_start_Lio_nlopez_smartlocation_OnActivityUpdatedListener_;
			}

			/// <summary>
			/// Resolves the listener without taking ownership and hands it to the managed Start.
			/// </summary>
			static void n_Start_Lio_nlopez_smartlocation_OnActivityUpdatedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Nlopez.Smartlocation.SmartLocation.ActivityRecognitionControl __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.ActivityRecognitionControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::IO.Nlopez.Smartlocation.IOnActivityUpdatedListener p0 = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.IOnActivityUpdatedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Start (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Delegate cache for the stop() callback.
			/// </summary>
			static Delegate cb_stop;
#pragma warning disable 0169
			static Delegate GetStopHandler ()
			{
				if (cb_stop == null)
					cb_stop = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Stop);
				return cb_stop;
			}

			/// <summary>
			/// Forwards a Java-side stop() call to the managed Stop.
			/// </summary>
			static void n_Stop (IntPtr jnienv, IntPtr native__this)
			{
				global::IO.Nlopez.Smartlocation.SmartLocation.ActivityRecognitionControl __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.ActivityRecognitionControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Stop ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.ActivityRecognitionControl']/method[@name='config' and count(parameter)=1 and parameter[1][@type='io.nlopez.smartlocation.activity.config.ActivityParams']]"
			[Register ("config", "(Lio/nlopez/smartlocation/activity/config/ActivityParams;)Lio/nlopez/smartlocation/SmartLocation$ActivityRecognitionControl;", "GetConfig_Lio_nlopez_smartlocation_activity_config_ActivityParams_Handler")]
			public virtual unsafe global::IO.Nlopez.Smartlocation.SmartLocation.ActivityRecognitionControl Config (global::IO.Nlopez.Smartlocation.Activity.Config.ActivityParams p0)
			{
				// Key for config(ActivityParams), whose result is the same control type, so calls
				// can be chained.
				const string __id = "config.(Lio/nlopez/smartlocation/activity/config/ActivityParams;)Lio/nlopez/smartlocation/SmartLocation$ActivityRecognitionControl;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// ActivityParams is a concrete class, so its Handle is read directly. Null is
					// passed as a null Java reference.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// The result is looked up by handle. If Java returns this same object, the
					// same managed peer comes back and chained calls act on one instance.
					return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.ActivityRecognitionControl> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the params peer alive until Java has returned.
					global::System.GC.KeepAlive (p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.ActivityRecognitionControl']/method[@name='get' and count(parameter)=0]"
			[Register ("get", "()Lio/nlopez/smartlocation/SmartLocation$ActivityRecognitionControl;", "GetGetHandler")]
			public virtual unsafe global::IO.Nlopez.Smartlocation.SmartLocation.ActivityRecognitionControl Get ()
			{
				// Key for the parameterless get(), which returns this control type.
				const string __id = "get.()Lio/nlopez/smartlocation/SmartLocation$ActivityRecognitionControl;";
				try {
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.ActivityRecognitionControl> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.ActivityRecognitionControl']/method[@name='start' and count(parameter)=1 and parameter[1][@type='io.nlopez.smartlocation.OnActivityUpdatedListener']]"
			[Register ("start", "(Lio/nlopez/smartlocation/OnActivityUpdatedListener;)V", "GetStart_Lio_nlopez_smartlocation_OnActivityUpdatedListener_Handler")]
			public virtual unsafe void Start (global::IO.Nlopez.Smartlocation.IOnActivityUpdatedListener p0)
			{
				// Key for start(OnActivityUpdatedListener); the V at the end of the descriptor
				// marks a void return.
				const string __id = "start.(Lio/nlopez/smartlocation/OnActivityUpdatedListener;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A non-null listener must derive from Java.Lang.Object for this cast. Null
					// sends a null Java reference.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// start returns void, so InvokeVirtualVoidMethod is used and there is no
					// result to wrap.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the listener peer reachable until the call returns.
					global::System.GC.KeepAlive (p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.ActivityRecognitionControl']/method[@name='stop' and count(parameter)=0]"
			[Register ("stop", "()V", "GetStopHandler")]
			public virtual unsafe void Stop ()
			{
				// Key for the parameterless, void-returning stop().
				const string __id = "stop.()V";
				try {
					// No arguments and no result; any Java exception surfaces through the JNI
					// call.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Member table for the nested class. The JNI name uses $ because that is how Java
			/// names nested classes.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/nlopez/smartlocation/SmartLocation$ActivityRecognitionControl", typeof (global::IO.Nlopez.Smartlocation.SmartLocation.ActivityRecognitionControl));

			/// <summary>
			/// JNI handle of the resolved SmartLocation$ActivityRecognitionControl class.
			/// </summary>
			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Gives the base this class's member table instead of the outer SmartLocation's table.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Marks this nested Java class as the binding threshold, so it can be told apart from
			/// managed subclasses.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// The managed type registered with _members for this control.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

		}
	}
}
