/*
 * Wraps the Java SmartLocation$Builder. A builder is constructed from a Context, configured with
 * Logging and PreInitialize, each of which returns a Builder so calls can be chained, and finished
 * with Build, which returns a SmartLocation wrapper. Each virtual method has a cached delegate and
 * an n_ callback through which Java-side calls reach managed overrides.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace IO.Nlopez.Smartlocation {
	public partial class SmartLocation {
		// Metadata.xml XPath class reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.Builder']"
		[global::Android.Runtime.Register ("io/nlopez/smartlocation/SmartLocation$Builder", DoNotGenerateAcw=true)]
		public partial class Builder : global::Java.Lang.Object {

			// Metadata.xml XPath constructor reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.Builder']/constructor[@name='SmartLocation.Builder' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
			[Register (".ctor", "(Landroid/content/Context;)V", "")]
			public unsafe Builder (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero handle means the peer is being attached to a Java object that already
				// exists, so no new Java builder is created.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The Context is cast to Java.Lang.Object to reach its handle. Null is passed
					// as a null Java reference.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// StartCreateInstance allocates the Java builder. Passing GetType() lets a
					// managed subclass get its own Java wrapper class.
					global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", ((object) this).GetType (), __args);
					// The handle is attached before FinishCreateInstance runs the Java
					// constructor, so callbacks made during construction can find this peer.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
				} finally {
					// Keeps the Context peer reachable until the Java constructor has run.
					global::System.GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Used when an existing Java builder is wrapped, such as the one returned by Logging
			/// or PreInitialize.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}


			/// <summary>
			/// Delegate cache for the build() callback. It is declared ahead of Build, but
			/// GetBuildHandler is what fills it.
			/// </summary>
			static Delegate cb_build;
			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lio/nlopez/smartlocation/SmartLocation;", "GetBuildHandler")]
			public virtual unsafe global::IO.Nlopez.Smartlocation.SmartLocation Build ()
			{
				// Key for the parameterless build(), which returns a SmartLocation.
				const string __id = "build.()Lio/nlopez/smartlocation/SmartLocation;";
				try {
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The returned SmartLocation reference is handed to the wrapper with
					// TransferLocalRef. A null result gives null.
					return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Connector named in the Register attribute on Build; it builds the delegate on first
			/// use.
			/// </summary>
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Forwards a Java-side build() to the managed Build and returns its result as a new
			/// local reference.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::IO.Nlopez.Smartlocation.SmartLocation.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Delegate cache for logging(boolean); the _Z suffix is the JNI code for boolean.
			/// </summary>
			static Delegate cb_logging_Z;
#pragma warning disable 0169
			/// <summary>
			/// The delegate shape takes a bool after the environment and this pointers, matching
			/// logging(Z).
			/// </summary>
			static Delegate GetLogging_ZHandler ()
			{
				if (cb_logging_Z == null)
					cb_logging_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_Logging_Z);
				return cb_logging_Z;
			}

			/// <summary>
			/// The boolean arrives as a value, so unlike the reference arguments it needs no
			/// lookup.
			/// </summary>
			static IntPtr n_Logging_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::IO.Nlopez.Smartlocation.SmartLocation.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Logging (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Delegate cache for preInitialize(boolean).
			/// </summary>
			static Delegate cb_preInitialize_Z;
#pragma warning disable 0169
			static Delegate GetPreInitialize_ZHandler ()
			{
				if (cb_preInitialize_Z == null)
					cb_preInitialize_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_PreInitialize_Z);
				return cb_preInitialize_Z;
			}

			/// <summary>
			/// Forwards a Java-side preInitialize call with its boolean to the managed
			/// PreInitialize.
			/// </summary>
			static IntPtr n_PreInitialize_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::IO.Nlopez.Smartlocation.SmartLocation.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.PreInitialize (p0));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.Builder']/method[@name='logging' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("logging", "(Z)Lio/nlopez/smartlocation/SmartLocation$Builder;", "GetLogging_ZHandler")]
			public virtual unsafe global::IO.Nlopez.Smartlocation.SmartLocation.Builder Logging (bool p0)
			{
				// Key for logging(boolean), which returns the builder so calls can be chained.
				const string __id = "logging.(Z)Lio/nlopez/smartlocation/SmartLocation$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A bool is passed by value as a JNI boolean, so there is nothing to keep
					// alive and the finally block stays empty.
					__args [0] = new JniArgumentValue (p0);
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// If Java returns this same builder, GetObject returns the existing peer
					// instead of a new wrapper.
					return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.nlopez.smartlocation']/class[@name='SmartLocation.Builder']/method[@name='preInitialize' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("preInitialize", "(Z)Lio/nlopez/smartlocation/SmartLocation$Builder;", "GetPreInitialize_ZHandler")]
			public virtual unsafe global::IO.Nlopez.Smartlocation.SmartLocation.Builder PreInitialize (bool p0)
			{
				// Key for preInitialize(boolean); the shape matches logging.
				const string __id = "preInitialize.(Z)Lio/nlopez/smartlocation/SmartLocation$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The flag is passed by value as a JNI boolean.
					__args [0] = new JniArgumentValue (p0);
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Nlopez.Smartlocation.SmartLocation.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Member table for SmartLocation$Builder, shared by all builder instances.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/nlopez/smartlocation/SmartLocation$Builder", typeof (global::IO.Nlopez.Smartlocation.SmartLocation.Builder));

			/// <summary>
			/// JNI handle of the resolved Builder class.
			/// </summary>
			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Gives the base this nested class's member table.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType identify this builder binding to the base, so it
			/// can tell this type apart from managed subclasses.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

		}
	}
}
