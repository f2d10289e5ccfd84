/*
 * Exposes a Java card-status object to managed code: every getter, setter and byte-array accessor
 * forwards over JNI to the Java method or field with the same name, found through the shared
 * `_members` table by a "name.signature" string. The `n_*` callbacks run the other way: Java calls
 * them when a managed subclass overrides a member, and they convert the JNI arguments and forward
 * to the managed override. Each `Get...Handler` method creates its callback delegate on first use
 * and reuses it after that. Strings and arrays are copied between the two heaps rather than
 * shared, and each local JNI reference made for a call is released once that call returns.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Hcesdk.Implementlib.Services.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardStatusInfo']"
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/services/model/CardStatusInfo", DoNotGenerateAcw=true)]
	public class CardStatusInfo : global::Java.Lang.Object {

		/// <summary>
		/// Shared by every instance; it caches the Java class and the method and field IDs looked
		/// up by the "name.signature" keys below, so each lookup is paid once per member rather
		/// than once per call.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/CardStatusInfo", typeof (CardStatusInfo));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the same peer-type reference that
		/// `ThresholdClass` returns.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The base `Java.Lang.Object` reads this table, so instances of this type and of managed
		/// subclasses share the one cached set of IDs.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The class and type reported here let the base object tell this declared type apart from
		/// a managed subclass when it dispatches calls.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Paired with `ThresholdClass`: this is the managed side, that is the Java side, of the
		/// same declared type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; `transfer` says whether this wrapper takes over
		/// the caller's JNI reference or makes its own.
		/// </summary>
		protected CardStatusInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Builds a new Java object through its no-argument constructor and binds it to this
		/// wrapper.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CardStatusInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java side created the object first and is now
			// activating its managed peer, so making a second Java instance here would orphan one
			// of them.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// Passing `GetType()` lets a managed subclass be created as its own Java class
				// instead of the base class.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Handle ownership passes to this wrapper before the constructor runs, so Java
				// calls made during construction can find the managed peer.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the instance allocated in the previous step.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);

			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for Java-to-managed calls of `getCardID`, built once by the
		/// handler below.
		/// </summary>
		static Delegate cb_getCardID;
#pragma warning disable 0169
		/// <summary>
		/// Named in the `Register` attribute on `CardID`; the runtime calls it when it binds the
		/// Java native method for a managed override.
		/// </summary>
		static Delegate GetGetCardIDHandler ()
		{
			if (cb_getCardID == null)
				cb_getCardID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardID);
			return cb_getCardID;
		}

		/// <summary>
		/// Entered from Java; `native__this` is the Java instance and is mapped back to its managed
		/// peer before the managed `CardID` getter runs.
		/// </summary>
		static IntPtr n_GetCardID (IntPtr jnienv, IntPtr native__this)
		{
			// `DoNotTransfer` because the reference belongs to the JNI call frame and must not be
			// released by the wrapper.
			global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusInfo __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local Java string, which the JNI caller then owns.
			return JNIEnv.NewString (__this.CardID);
		}
#pragma warning restore 0169

		static Delegate cb_setCardID_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCardID_Ljava_lang_String_Handler ()
		{
			if (cb_setCardID_Ljava_lang_String_ == null)
				cb_setCardID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCardID_Ljava_lang_String_);
			return cb_setCardID_Ljava_lang_String_;
		}

		/// <summary>
		/// Setter counterpart: converts the Java string argument to a managed string and assigns it
		/// through the virtual property, so an override's setter runs.
		/// </summary>
		static void n_SetCardID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusInfo __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument reference is borrowed from Java, so only its characters are copied.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.CardID = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Each read and each write makes a JNI call; nothing is cached on the managed side.
		/// </summary>
		public virtual unsafe string CardID {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardStatusInfo']/method[@name='getCardID' and count(parameter)=0]"
			[Register ("getCardID", "()Ljava/lang/String;", "GetGetCardIDHandler")]
			get {
				const string __id = "getCardID.()Ljava/lang/String;";
				try {

					// The returned local reference is handed to `GetString`, which copies the
					// characters and frees the reference in the same step.
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardStatusInfo']/method[@name='setCardID' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setCardID", "(Ljava/lang/String;)V", "GetSetCardID_Ljava_lang_String_Handler")]
			set {
				const string __id = "setCardID.(Ljava/lang/String;)V";
				// Copies the managed string into a new local Java string; a null value is passed
				// on to Java as a null argument.
				IntPtr native_value = JNIEnv.NewString (value);
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Freed in `finally` so that a Java exception during the call cannot leak
					// local references, whose table has a fixed size.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same lazy caching as `cb_getCardID`, here for `getCardState`.
		/// </summary>
		static Delegate cb_getCardState;
#pragma warning disable 0169
		static Delegate GetGetCardStateHandler ()
		{
			if (cb_getCardState == null)
				cb_getCardState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardState);
			return cb_getCardState;
		}

		static IntPtr n_GetCardState (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusInfo __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gives Java a fresh local reference to the enum object, leaving the managed peer's
			// own reference untouched.
			return JNIEnv.ToLocalJniHandle (__this.CardState);
		}
#pragma warning restore 0169

		static Delegate cb_setCardState_Lsibs_hcesdk_implementlib_services_model_CardStateEnum_;
#pragma warning disable 0169
		static Delegate GetSetCardState_Lsibs_hcesdk_implementlib_services_model_CardStateEnum_Handler ()
		{
			if (cb_setCardState_Lsibs_hcesdk_implementlib_services_model_CardStateEnum_ == null)
				cb_setCardState_Lsibs_hcesdk_implementlib_services_model_CardStateEnum_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCardState_Lsibs_hcesdk_implementlib_services_model_CardStateEnum_);
			return cb_setCardState_Lsibs_hcesdk_implementlib_services_model_CardStateEnum_;
		}

		static void n_SetCardState_Lsibs_hcesdk_implementlib_services_model_CardStateEnum_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusInfo __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Looks up or creates the managed peer for the Java enum object without taking
			// ownership of the caller's reference.
			global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStateEnum p0 = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStateEnum> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.CardState = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Unlike the string properties, the value is a Java object reference, so no data is
		/// copied; both sides refer to the same enum instance.
		/// </summary>
		public virtual unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStateEnum CardState {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardStatusInfo']/method[@name='getCardState' and count(parameter)=0]"
			[Register ("getCardState", "()Lsibs/hcesdk/implementlib/services/model/CardStateEnum;", "GetGetCardStateHandler")]
			get {
				const string __id = "getCardState.()Lsibs/hcesdk/implementlib/services/model/CardStateEnum;";
				try {

					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// `TransferLocalRef` lets the managed peer take over the returned reference,
					// so the getter adds no extra reference of its own.
					return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStateEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardStatusInfo']/method[@name='setCardState' and count(parameter)=1 and parameter[1][@type='lorderio.hcesdk.implementlib.services.model.CardStateEnum']]"
			[Register ("setCardState", "(Lsibs/hcesdk/implementlib/services/model/CardStateEnum;)V", "GetSetCardState_Lsibs_hcesdk_implementlib_services_model_CardStateEnum_Handler")]
			set {
				const string __id = "setCardState.(Lsibs/hcesdk/implementlib/services/model/CardStateEnum;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null maps to a zero handle, which Java receives as null; any other value passes
				// its existing handle without making a new reference.
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps `value` reachable until the JNI call finishes, so its handle cannot be
					// released while Java is using it.
					GC.KeepAlive (value);
				}
			}
		}

		static Delegate cb_getNIF;
#pragma warning disable 0169
		static Delegate GetGetNIFHandler ()
		{
			if (cb_getNIF == null)
				cb_getNIF = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNIF);
			return cb_getNIF;
		}

		/// <summary>
		/// Same round trip as `n_GetCardID`, but over the `NIF` property.
		/// </summary>
		static IntPtr n_GetNIF (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusInfo __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.NIF);
		}
#pragma warning restore 0169

		static Delegate cb_setNIF_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetNIF_Ljava_lang_String_Handler ()
		{
			if (cb_setNIF_Ljava_lang_String_ == null)
				cb_setNIF_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetNIF_Ljava_lang_String_);
			return cb_setNIF_Ljava_lang_String_;
		}

		/// <summary>
		/// Mirrors `n_SetCardID_Ljava_lang_String_` for `NIF`.
		/// </summary>
		static void n_SetNIF_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusInfo __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.NIF = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Goes through the Java `getNIF`/`setNIF` methods, so a Java or managed override takes
		/// effect; the protected `Nif` property further down reads the `nif` field directly and
		/// skips any override.
		/// </summary>
		public virtual unsafe string NIF {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardStatusInfo']/method[@name='getNIF' and count(parameter)=0]"
			[Register ("getNIF", "()Ljava/lang/String;", "GetGetNIFHandler")]
			get {
				const string __id = "getNIF.()Ljava/lang/String;";
				try {

					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardStatusInfo']/method[@name='setNIF' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setNIF", "(Ljava/lang/String;)V", "GetSetNIF_Ljava_lang_String_Handler")]
			set {
				const string __id = "setNIF.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getCardCVMLimit;
#pragma warning disable 0169
		static Delegate GetGetCardCVMLimitHandler ()
		{
			if (cb_getCardCVMLimit == null)
				cb_getCardCVMLimit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardCVMLimit);
			return cb_getCardCVMLimit;
		}

		static IntPtr n_GetCardCVMLimit (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusInfo __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// `NewArray` copies the managed bytes into a new Java byte array for the Java caller.
			return JNIEnv.NewArray (__this.GetCardCVMLimit ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardStatusInfo']/method[@name='getCardCVMLimit' and count(parameter)=0]"
		[Register ("getCardCVMLimit", "()[B", "GetGetCardCVMLimitHandler")]
		public virtual unsafe byte[] GetCardCVMLimit ()
		{
			// All three byte-array getters share this shape, differing only in the Java method
			// named in `__id`.
			const string __id = "getCardCVMLimit.()[B";
			try {

				JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The Java array is copied into a new managed `byte[]` and its local reference is
				// freed, so changing the returned array does not change the Java object until it
				// is passed to a setter.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate cb_getCardImage;
#pragma warning disable 0169
		static Delegate GetGetCardImageHandler ()
		{
			if (cb_getCardImage == null)
				cb_getCardImage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardImage);
			return cb_getCardImage;
		}

		static IntPtr n_GetCardImage (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusInfo __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same copy-out as `n_GetCardCVMLimit`, for the image bytes.
			return JNIEnv.NewArray (__this.GetCardImage ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardStatusInfo']/method[@name='getCardImage' and count(parameter)=0]"
		[Register ("getCardImage", "()[B", "GetGetCardImageHandler")]
		public virtual unsafe byte[] GetCardImage ()
		{
			const string __id = "getCardImage.()[B";
			try {

				JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Returns a managed copy, as `GetCardCVMLimit` does.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate cb_getIssuerCVMLimit;
#pragma warning disable 0169
		static Delegate GetGetIssuerCVMLimitHandler ()
		{
			if (cb_getIssuerCVMLimit == null)
				cb_getIssuerCVMLimit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIssuerCVMLimit);
			return cb_getIssuerCVMLimit;
		}

		static IntPtr n_GetIssuerCVMLimit (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusInfo __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same copy-out as `n_GetCardCVMLimit`, for the issuer limit bytes.
			return JNIEnv.NewArray (__this.GetIssuerCVMLimit ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardStatusInfo']/method[@name='getIssuerCVMLimit' and count(parameter)=0]"
		[Register ("getIssuerCVMLimit", "()[B", "GetGetIssuerCVMLimitHandler")]
		public virtual unsafe byte[] GetIssuerCVMLimit ()
		{
			const string __id = "getIssuerCVMLimit.()[B";
			try {

				JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Returns a managed copy, as `GetCardCVMLimit` does.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate cb_setCardCVMLimit_arrayB;
#pragma warning disable 0169
		static Delegate GetSetCardCVMLimit_arrayBHandler ()
		{
			if (cb_setCardCVMLimit_arrayB == null)
				cb_setCardCVMLimit_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCardCVMLimit_arrayB);
			return cb_setCardCVMLimit_arrayB;
		}

		static void n_SetCardCVMLimit_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusInfo __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java argument array into a managed array before calling the override.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetCardCVMLimit (p0);
			// Writes any changes the managed override made back into the Java array, so the Java
			// caller sees in-place edits; with a null argument there is nothing to copy.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardStatusInfo']/method[@name='setCardCVMLimit' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setCardCVMLimit", "([B)V", "GetSetCardCVMLimit_arrayBHandler")]
		public virtual unsafe void SetCardCVMLimit (byte[] p0)
		{
			const string __id = "setCardCVMLimit.([B)V";
			// The managed bytes are copied into a new local Java array, because Java cannot see
			// the managed array directly.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (p0 != null) {
					// Copies the Java array back into `p0`, so edits Java made in place show up in
					// the caller's array. For example, with `p0 = {1, 2}`, if the Java setter sets
					// element 0 to 9, `p0` is `{9, 2}` after the call.
					JNIEnv.CopyArray (native_p0, p0);
					// The local reference is released only after the copy-back, which still needs
					// it.
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps `p0` reachable until the copy-back and the JNI call are done.
				GC.KeepAlive (p0);
			}
		}

		static Delegate cb_setCardImage_arrayB;
#pragma warning disable 0169
		static Delegate GetSetCardImage_arrayBHandler ()
		{
			if (cb_setCardImage_arrayB == null)
				cb_setCardImage_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCardImage_arrayB);
			return cb_setCardImage_arrayB;
		}

		static void n_SetCardImage_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusInfo __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same copy-in and copy-back pattern as `n_SetCardCVMLimit_arrayB`, for the image
			// bytes.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetCardImage (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardStatusInfo']/method[@name='setCardImage' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setCardImage", "([B)V", "GetSetCardImage_arrayBHandler")]
		public virtual unsafe void SetCardImage (byte[] p0)
		{
			const string __id = "setCardImage.([B)V";
			// Uses the same round trip as `SetCardCVMLimit`: copy in, call, copy back, then free
			// the reference.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				GC.KeepAlive (p0);
			}
		}

		static Delegate cb_setIssuerCVMLimit_arrayB;
#pragma warning disable 0169
		static Delegate GetSetIssuerCVMLimit_arrayBHandler ()
		{
			if (cb_setIssuerCVMLimit_arrayB == null)
				cb_setIssuerCVMLimit_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetIssuerCVMLimit_arrayB);
			return cb_setIssuerCVMLimit_arrayB;
		}

		static void n_SetIssuerCVMLimit_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusInfo __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardStatusInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same copy-in and copy-back pattern as `n_SetCardCVMLimit_arrayB`, for the issuer
			// limit.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetIssuerCVMLimit (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardStatusInfo']/method[@name='setIssuerCVMLimit' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setIssuerCVMLimit", "([B)V", "GetSetIssuerCVMLimit_arrayBHandler")]
		public virtual unsafe void SetIssuerCVMLimit (byte[] p0)
		{
			const string __id = "setIssuerCVMLimit.([B)V";
			// Uses the same round trip as `SetCardCVMLimit`.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardStatusInfo']/field[@name='cardCVMLimit']"
		[Register ("cardCVMLimit")]
		protected unsafe global::System.Collections.Generic.IList<byte>? CardCVMLimit {
			// Reads the Java field `cardCVMLimit` directly and skips `getCardCVMLimit`, so an
			// override of that method does not affect this property.
			get {
				const string __id = "cardCVMLimit.[B";
							var __v = _members.InstanceFields.GetObjectValue (__id, this);
					// The field value comes back as a local reference, which `TransferLocalRef`
					// hands to the returned list wrapper.
					return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "cardCVMLimit.[B";
				// Turns the list into a local Java array reference that can be stored in the
				// field.
				var native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
			try {
					// Once the field holds the array, the local reference is no longer needed to
					// keep it alive, so the `finally` below can free it.
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));

			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardStatusInfo']/field[@name='cardImage']"
		[Register ("cardImage")]
		protected unsafe global::System.Collections.Generic.IList<byte>? CardImage {
			// Direct field access, like `CardCVMLimit`, but for `cardImage`.
			get {
				const string __id = "cardImage.[B";
							var __v = _members.InstanceFields.GetObjectValue (__id, this);
					return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "cardImage.[B";
				var native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
			try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));

			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardStatusInfo']/field[@name='issuerCVMLimit']"
		[Register ("issuerCVMLimit")]
		protected unsafe global::System.Collections.Generic.IList<byte>? IssuerCVMLimit {
			// Direct field access, like `CardCVMLimit`, but for `issuerCVMLimit`.
			get {
				const string __id = "issuerCVMLimit.[B";
							var __v = _members.InstanceFields.GetObjectValue (__id, this);
					return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "issuerCVMLimit.[B";
				var native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
			try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));

			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardStatusInfo']/field[@name='nif']"
		[Register ("nif")]
		protected unsafe string? Nif {
			// Reads the `nif` field directly, unlike the public `NIF` property, which calls the
			// Java getter and setter.
			get {
				const string __id = "nif.Ljava/lang/String;";
							var __v = _members.InstanceFields.GetObjectValue (__id, this);
					// `GetString` copies the characters and frees the field's local reference.
					return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "nif.Ljava/lang/String;";
				// Creates a local Java string for the store; the field keeps its own reference to
				// it, so the local one is freed afterwards.
				var native_value = JNIEnv.NewString (value);
			try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));

			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
		}

	}
}
