/*
 * Wraps a Java request object holding two strings (AppID and TokenRequestorID) and a byte array
 * seed, so .NET code can build it and read or write these values over JNI. String properties
 * convert between .NET strings and Java strings on each call; the seed is copied between managed
 * and Java arrays, with changes copied back after each call. Java calls on instances backed by a
 * managed subclass return through the n_ callbacks, which forward to the virtual members. The
 * protected TdaSeed property reads and writes the Java field tdaSeed directly, bypassing the
 * getTdaSeed and setTdaSeed methods. Every access goes through the shared static _members cache.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Hcesdk.Implementlib.Services.Model
{
	/// <summary>
	/// DoNotGenerateAcw=true means this type only binds to the existing Java class named here; no
	/// Java wrapper is emitted.
	/// </summary>
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/services/model/ActivationRequest1", DoNotGenerateAcw=true)]
	public class ActivationRequest1 : global::Java.Lang.Object {
		/// <summary>
		/// Caches the Java class plus the method and field IDs found by the "name.signature" keys
		/// below; methods and the tdaSeed field share it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/ActivationRequest1", typeof (ActivationRequest1));

		/// <summary>
		/// JNI handle of the Java class rather than an instance.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ125:DoNotUseInstanceFieldsOfNonInstantiableTypes", Justification = "ACW validates fields")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ125:DoNotUseInstanceFieldsOfNonInstantiableTypes", Justification = "ACW validates fields")]
		protected override IntPtr ThresholdClass {
			// With ThresholdType, lets the dispatch code distinguish an instance of exactly this
			// class from one of a managed subclass.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ125:DoNotUseInstanceFieldsOfNonInstantiableTypes", Justification = "ACW validates fields")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether the passed reference becomes
		/// owned by this peer.
		/// </summary>
		protected ActivationRequest1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ActivationRequest1 ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when the base constructor already bound one.
			if (Handle != IntPtr.Zero)
				return;

			try {
					JniObjectReference o;
				// SetHandle runs before FinishCreateInstance so the new Java object is tied to
				// this peer, which owns the local reference, before construction completes.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate cb_getAppID;
		static Delegate GetGetAppIDHandler ()
		{
			// The delegate is created on first use and reused afterward; the Register attribute on
			// AppID's getter names this method.
			if (cb_getAppID == null)
				cb_getAppID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAppID);
			return cb_getAppID;
		}

		static IntPtr n_GetAppID (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.ActivationRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.ActivationRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the virtual property, then returns a new Java string as a local
			// reference for the Java caller.
			return JNIEnv.NewString (__this.AppID);
		}

		static Delegate cb_setAppID_Ljava_lang_String_;
		static Delegate GetSetAppID_Ljava_lang_String_Handler ()
		{
			if (cb_setAppID_Ljava_lang_String_ == null)
				cb_setAppID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAppID_Ljava_lang_String_);
			return cb_setAppID_Ljava_lang_String_;
		}

		static void n_SetAppID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.ActivationRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.ActivationRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer converts the Java string to .NET without taking over the reference,
			// which stays with the Java caller.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AppID = p0;
		}

		public virtual unsafe string? AppID {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='ActivationRequest1']/method[@name='getAppID' and count(parameter)=0]"
			[Register ("getAppID", "()Ljava/lang/String;", "GetGetAppIDHandler")]
			get {
				try {
					JniObjectReference __result;
					__result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getAppID.()Ljava/lang/String;", this, null);
					// TransferLocalRef lets GetString release the returned local reference after
					// copying the Java string into a .NET string.
					return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='ActivationRequest1']/method[@name='setAppID' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setAppID", "(Ljava/lang/String;)V", "GetSetAppID_Ljava_lang_String_Handler")]
			set {
				const string __id = "setAppID.(Ljava/lang/String;)V";
				// A new local Java string is made for the argument, so the finally block below
				// must delete it.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Releases the temporary string even when the Java call throws; repeated calls
					// would otherwise pile up local references.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getTokenRequestorID;
		static Delegate GetGetTokenRequestorIDHandler ()
		{
			// Lazily built, cached delegate for the TokenRequestorID getter callback.
			if (cb_getTokenRequestorID == null)
				cb_getTokenRequestorID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTokenRequestorID);
			return cb_getTokenRequestorID;
		}

		static IntPtr n_GetTokenRequestorID (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.ActivationRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.ActivationRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed value as a new local Java string for the caller.
			return JNIEnv.NewString (__this.TokenRequestorID);
		}

		static Delegate cb_setTokenRequestorID_Ljava_lang_String_;
		static Delegate GetSetTokenRequestorID_Ljava_lang_String_Handler ()
		{
			if (cb_setTokenRequestorID_Ljava_lang_String_ == null)
				cb_setTokenRequestorID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTokenRequestorID_Ljava_lang_String_);
			return cb_setTokenRequestorID_Ljava_lang_String_;
		}

		static void n_SetTokenRequestorID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.ActivationRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.ActivationRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into .NET while leaving its reference with Java.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.TokenRequestorID = p0;
		}

		public virtual unsafe string? TokenRequestorID {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='ActivationRequest1']/method[@name='getTokenRequestorID' and count(parameter)=0]"
			[Register ("getTokenRequestorID", "()Ljava/lang/String;", "GetGetTokenRequestorIDHandler")]
			get {
				try {
					JniObjectReference __result;
					__result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getTokenRequestorID.()Ljava/lang/String;", this, null);
					// The returned local reference is released by GetString once converted.
					return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='ActivationRequest1']/method[@name='setTokenRequestorID' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setTokenRequestorID", "(Ljava/lang/String;)V", "GetSetTokenRequestorID_Ljava_lang_String_Handler")]
			set {
				const string __id = "setTokenRequestorID.(Ljava/lang/String;)V";
				// Temporary Java copy of the value, deleted in the finally block.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Frees the temporary string whether or not the Java setter succeeds.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getTdaSeed;
		static Delegate GetGetTdaSeedHandler ()
		{
			// Lazily built, cached delegate for the getTdaSeed callback.
			if (cb_getTdaSeed == null)
				cb_getTdaSeed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTdaSeed);
			return cb_getTdaSeed;
		}

		static IntPtr n_GetTdaSeed (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.ActivationRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.ActivationRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual GetTdaSeed, so a managed override supplies the bytes, and returns
			// them as a new Java byte array reference.
			return JNIEnv.NewArray (__this.GetTdaSeed ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='ActivationRequest1']/method[@name='getTdaSeed' and count(parameter)=0]"
		[Register ("getTdaSeed", "()[B", "GetGetTdaSeedHandler")]
		public virtual unsafe byte[]? GetTdaSeed ()
		{
			try {
				JniObjectReference __result;
				__result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getTdaSeed.()[B", this, null);
				// GetArray reads the Java byte array into a managed byte[] and, with
				// TransferLocalRef, releases the returned reference.
				return (byte[]?) JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate cb_setTdaSeed_arrayB;
		static Delegate GetSetTdaSeed_arrayBHandler ()
		{
			// Lazily built, cached delegate for the setTdaSeed callback.
			if (cb_setTdaSeed_arrayB == null)
				cb_setTdaSeed_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTdaSeed_arrayB);
			return cb_setTdaSeed_arrayB;
		}

		static void n_SetTdaSeed_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.ActivationRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.ActivationRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java's array is read into a managed byte[] so the virtual SetTdaSeed can work on
			// managed data.
			byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetTdaSeed (p0);
			// After the managed call, bytes are copied back into Java's array, so changes made by
			// an override show up in the Java caller's array; a null argument skips this.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='ActivationRequest1']/method[@name='setTdaSeed' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setTdaSeed", "([B)V", "GetSetTdaSeed_arrayBHandler")]
		public virtual unsafe void SetTdaSeed (byte[]? p0)
		{
			const string __id = "setTdaSeed.([B)V";
			// Makes a Java byte array from p0 for the call; Java works on that array, not on p0
			// itself.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// For a non-null array, bytes the Java method changed are copied back into p0
				// before the temporary Java array is released.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps p0 reachable until the Java call and the copy-back are finished.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='ActivationRequest1']/field[@name='tdaSeed']"
		[Register ("tdaSeed")]
		protected IList<byte>? TdaSeed {
			get {
				const string __id = "tdaSeed.[B";
				// Reads the Java field tdaSeed straight from the object, without calling
				// getTdaSeed, so an override of GetTdaSeed is not involved.
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// Wraps the field's byte array as an IList<byte> and takes over the returned local
				// reference.
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "tdaSeed.[B";
				// Makes a local Java array reference from the list to store in the field.
				IntPtr native_value = JavaArray<byte>.ToLocalJniHandle (value);
				try {
					// Once stored, the field holds its own reference to the array, so deleting the
					// local reference in the finally block leaves the array in place.
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
	}
}
