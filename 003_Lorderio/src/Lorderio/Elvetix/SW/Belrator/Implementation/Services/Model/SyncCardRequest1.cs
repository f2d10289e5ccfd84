/*
 * Exposes a Java request-model class to managed code as a peer object whose string and string-list
 * properties each forward to the matching Java getX/setX method. Managed values are converted to
 * and from Java strings and java.util.List across JNI on every access. In the other direction, the
 * Register attributes name static handler factories whose delegates let Java calls to those
 * methods reach overriding C# properties in a managed subclass. The public constructor creates and
 * binds a new Java instance, while the protected one wraps an existing Java reference. Every JNI
 * lookup goes through the single static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SyncCardRequest1']"
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/implementation/services/model/SyncCardRequest1", DoNotGenerateAcw=true)]
	public class SyncCardRequest1 : global::Java.Lang.Object {
		/// <summary>
		/// Holds the JNI class handle and a method-ID cache for the Java type named in this string,
		/// which must match the Java class's internal name or every lookup below fails; typeof ties
		/// the table to this managed type for ManagedPeerType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/implementation/services/model/SyncCardRequest1", typeof (SyncCardRequest1));

		/// <summary>
		/// Raw JNI handle of the Java class for code in this assembly that needs the jclass
		/// directly; new hides the base member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this class's own table makes base-class helpers resolve methods against
			// this Java class rather than java.lang.Object.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// With ThresholdType below, identifies this binding's own Java class and managed type,
			// so the base class can tell when the runtime object is a managed subclass.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this peer takes over the given
		/// reference or leaves it with the caller.
		/// </summary>
		protected SyncCardRequest1 (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SyncCardRequest1']/constructor[@name='SyncCardRequest1' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe SyncCardRequest1 () : base (
				global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// If the base call already bound a Java object to this peer, creating another would
			// leave two Java objects for one managed object, so return early.
			if (Handle != global::System.IntPtr.Zero)
				return;

			try {
				// GetType() means a managed subclass gets an instance of its own Java counterpart
				// rather than of this class; "()V" selects the no-argument Java constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle arrives as a local reference; TransferLocalRef hands it to SetHandle
				// to own, so it must not be deleted here.
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				// Finishes creation only after the handle is set, so Java constructor work that
				// calls back into managed code finds this peer already bound.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getBuildVersion; built once by the factory below and
		/// reused afterwards.
		/// </summary>
		static Delegate cb_getBuildVersion;
#pragma warning disable 0169
		/// <summary>
		/// Named in the getter's Register attribute; the runtime asks for it when registering
		/// native methods for a managed subclass that overrides BuildVersion, and the delegate is
		/// created lazily on first request.
		/// </summary>
		static Delegate GetGetBuildVersionHandler ()
		{
			if (cb_getBuildVersion == null)
				cb_getBuildVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBuildVersion);
			return cb_getBuildVersion;
		}

		/// <summary>
		/// Runs when Java calls getBuildVersion on a managed subclass: finds the managed peer for
		/// native__this without taking its reference, reads the possibly overridden property, and
		/// returns a new Java string as a local reference for the Java caller.
		/// </summary>
		static IntPtr n_GetBuildVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SyncCardRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SyncCardRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.BuildVersion);
		}
#pragma warning restore 0169

		static Delegate cb_setBuildVersion_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetBuildVersion_Ljava_lang_String_Handler ()
		{
			if (cb_setBuildVersion_Ljava_lang_String_ == null)
				cb_setBuildVersion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetBuildVersion_Ljava_lang_String_);
			return cb_setBuildVersion_Ljava_lang_String_;
		}

		/// <summary>
		/// Runs when Java calls setBuildVersion on a managed subclass; assigning through the
		/// property lets a C# override see the value.
		/// </summary>
		static void n_SetBuildVersion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SyncCardRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SyncCardRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer leaves the Java caller's reference untouched; only the characters are
			// read into a managed string.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.BuildVersion = p0!;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SyncCardRequest1']/method[@name='getBuildVersion' and count(parameter)=0]"
		public virtual unsafe string? BuildVersion {
			// Binds the getter to Java's getBuildVersion with the JNI signature
			// ()Ljava/lang/String; and names the handler factory above.
			[Register ("getBuildVersion", "()Ljava/lang/String;", "GetGetBuildVersionHandler")]
			get {
				try {
					// Virtual JNI dispatch, so a Java-side override of getBuildVersion runs; the
					// "name.signature" key also caches the method ID in _members.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getBuildVersion.()Ljava/lang/String;", this, null);
					// TransferLocalRef lets GetString release the returned local reference after
					// reading it, so repeated reads do not pile up references.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SyncCardRequest1']/method[@name='setBuildVersion' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setBuildVersion", "(Ljava/lang/String;)V", "GetSetBuildVersion_Ljava_lang_String_Handler")]
			set {
				// Creates a Java string from value as a local reference owned by this setter and
				// released in finally.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// One-slot argument array on the stack, matching the single String parameter
					// in the signature.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setBuildVersion.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Deleting in finally frees the reference even when the Java setter throws;
					// setting many times in one JNI frame would otherwise fill the local reference
					// table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same callback pattern as BuildVersion, here for getOperationCode.
		/// </summary>
		static Delegate cb_getOperationCode;
#pragma warning disable 0169
		static Delegate GetGetOperationCodeHandler ()
		{
			if (cb_getOperationCode == null)
				cb_getOperationCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOperationCode);
			return cb_getOperationCode;
		}

		/// <summary>
		/// Reads OperationCode, possibly overridden in a managed subclass, and returns it to Java
		/// as a new local string reference.
		/// </summary>
		static IntPtr n_GetOperationCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SyncCardRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SyncCardRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.OperationCode);
		}
#pragma warning restore 0169

		static Delegate cb_setOperationCode_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetOperationCode_Ljava_lang_String_Handler ()
		{
			if (cb_setOperationCode_Ljava_lang_String_ == null)
				cb_setOperationCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOperationCode_Ljava_lang_String_);
			return cb_setOperationCode_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the incoming Java string without taking its reference and assigns it through the
		/// OperationCode property.
		/// </summary>
		static void n_SetOperationCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SyncCardRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SyncCardRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OperationCode = p0!;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SyncCardRequest1']/method[@name='getOperationCode' and count(parameter)=0]"
		public virtual unsafe string? OperationCode {
			[Register ("getOperationCode", "()Ljava/lang/String;", "GetGetOperationCodeHandler")]
			get {
				try {
					// Same virtual-call and caching scheme as the BuildVersion getter, keyed by
					// the getOperationCode signature.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getOperationCode.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SyncCardRequest1']/method[@name='setOperationCode' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setOperationCode", "(Ljava/lang/String;)V", "GetSetOperationCode_Ljava_lang_String_Handler")]
			set {
				// Local reference owned here and deleted in the finally below, as in the other
				// string setters.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setOperationCode.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same callback pattern again, for getPin and setPin.
		/// </summary>
		static Delegate cb_getPin;
#pragma warning disable 0169
		static Delegate GetGetPinHandler ()
		{
			if (cb_getPin == null)
				cb_getPin = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPin);
			return cb_getPin;
		}

		/// <summary>
		/// Reads Pin through the managed property and returns a new local Java string to the
		/// caller.
		/// </summary>
		static IntPtr n_GetPin (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SyncCardRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SyncCardRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Pin);
		}
#pragma warning restore 0169

		static Delegate cb_setPin_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetPin_Ljava_lang_String_Handler ()
		{
			if (cb_setPin_Ljava_lang_String_ == null)
				cb_setPin_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPin_Ljava_lang_String_);
			return cb_setPin_Ljava_lang_String_;
		}

		/// <summary>
		/// Borrows the caller's string reference, copies its characters, and assigns through Pin so
		/// an override runs.
		/// </summary>
		static void n_SetPin_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SyncCardRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SyncCardRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Pin = p0!;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SyncCardRequest1']/method[@name='getPin' and count(parameter)=0]"
		public virtual unsafe string? Pin {
			[Register ("getPin", "()Ljava/lang/String;", "GetGetPinHandler")]
			get {
				try {
					// Virtual JNI call to getPin; the returned local reference is consumed by
					// GetString on the next line.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPin.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SyncCardRequest1']/method[@name='setPin' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setPin", "(Ljava/lang/String;)V", "GetSetPin_Ljava_lang_String_Handler")]
			set {
				// Java copy of value for the call; the finally block deletes it whether or not
				// setPin throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setPin.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Callbacks for the list-valued property, which uses JavaList&lt;string&gt; conversions
		/// instead of single strings.
		/// </summary>
		static Delegate cb_getSyncCardList;
#pragma warning disable 0169
		static Delegate GetGetSyncCardListHandler ()
		{
			if (cb_getSyncCardList == null)
				cb_getSyncCardList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSyncCardList);
			return cb_getSyncCardList;
		}

		static IntPtr n_GetSyncCardList (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SyncCardRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SyncCardRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed list to a local reference to a java.util.List, which JNI
			// returns to the Java caller.
			return global::Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.SyncCardList);
		}
#pragma warning restore 0169

		static Delegate cb_setSyncCardList_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetSyncCardList_Ljava_util_List_Handler ()
		{
			if (cb_setSyncCardList_Ljava_util_List_ == null)
				cb_setSyncCardList_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSyncCardList_Ljava_util_List_);
			return cb_setSyncCardList_Ljava_util_List_;
		}

		static void n_SetSyncCardList_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SyncCardRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.SyncCardRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming java.util.List as IList<string> while leaving the caller's
			// reference with the caller.
			global::System.Collections.Generic.IList<string>? p0 = global::Android.Runtime.JavaList<string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SyncCardList = p0!;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SyncCardRequest1']/method[@name='getSyncCardList' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<string>? SyncCardList {
			[Register ("getSyncCardList", "()Ljava/util/List;", "GetGetSyncCardListHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSyncCardList.()Ljava/util/List;", this, null);
					// The resulting IList<string> takes over the returned local reference and
					// presents its elements as strings.
					return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SyncCardRequest1']/method[@name='setSyncCardList' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
			[Register ("setSyncCardList", "(Ljava/util/List;)V", "GetSetSyncCardList_Ljava_util_List_Handler")]
			set {
				// Converts value to a java.util.List local reference; this setter owns that handle
				// and deletes it in finally, as with the strings.
				IntPtr native_value = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setSyncCardList.(Ljava/util/List;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
					// Keeps the managed list reachable until the Java call and cleanup have
					// finished, so it cannot be collected while its handle is in use.
					global::System.GC.KeepAlive (value);
				}
			}
		}

	}
}
