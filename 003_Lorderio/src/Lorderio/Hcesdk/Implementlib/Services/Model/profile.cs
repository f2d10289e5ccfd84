/*
 * Binds three Java model classes to managed code over JNI: a card-data request holding a card id,
 * a NIF string and two byte arrays, a response holding one result status, and a sealed enum of
 * result-status constants. Each class routes every member through its own static JniPeerMembers,
 * which names the Java class and resolves each field or method from a "name.signature" key.
 * Managed values become JNI local references, are passed to the Java call, and are then deleted in
 * finally blocks or handed to a wrapper through TransferLocalRef. For the request and response
 * classes, static n_ callbacks with lazily created delegates let Java code reach managed overrides
 * of the virtual members, so calls can flow in both directions.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Hcesdk.Implementlib.Services.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='SetCardDataRequest1']"
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/services/model/SetCardDataRequest1", DoNotGenerateAcw=true)]
	public partial class SetCardDataRequest1 : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='SetCardDataRequest1']/field[@name='cardCVMLimit']"
		[Register ("cardCVMLimit")]
		protected global::System.Collections.Generic.IList<byte> CardCVMLimit {
			get {
				// The getter reads the Java instance field directly, bypassing the getCardCVMLimit
				// method; the key joins the field name with its JNI descriptor "[B", which means a
				// byte array.
				const string __id = "cardCVMLimit.[B";
			
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// TransferLocalRef hands the local reference returned by GetObjectValue to the
				// conversion, so no separate delete is needed here.
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set  {
				const string __id = "cardCVMLimit.[B";
			
				// The managed list becomes a new Java byte array held by a local reference; the
				// field keeps its own reference to the array, so the local one can be deleted in
				// finally even when SetValue throws.
				IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value, global::Java.Interop.JniObjectReferenceType.Local));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='SetCardDataRequest1']/field[@name='cardImage']"
		[Register ("cardImage")]
		protected global::System.Collections.Generic.IList<byte> CardImage {
			get {
				// CardImage mirrors CardCVMLimit: same field-key format, same ownership hand-off
				// on read and same delete-after-set on write, with only the field name changed.
				const string __id = "cardImage.[B";
			
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set  {
				const string __id = "cardImage.[B";
			
				// As in CardCVMLimit, this local array reference belongs to this setter and must
				// be released in the finally block below.
				IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value, global::Java.Interop.JniObjectReferenceType.Local));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='SetCardDataRequest1']/field[@name='nif']"
		[Register ("nif")]
		protected string Nif {
			get {
				// Nif reads the Java String field "nif" directly, so no Java getter or managed
				// override of NIF takes part in the read or the write.
				const string __id = "nif.Ljava/lang/String;";
			
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// GetString converts the Java string to a managed string and takes over the local
				// reference; a Java null gives a null string.
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set  {
				const string __id = "nif.Ljava/lang/String;";
			
				// NewString makes a local Java string reference for the value; it is deleted after
				// SetValue because the field then holds its own reference.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value, global::Java.Interop.JniObjectReferenceType.Local));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		internal static new IntPtr class_ref {
			get {
				// Handle of the Java class this binding is registered for, taken from the shared
				// _members.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the base type the same _members that every accessor in this class uses.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType tell the base peer machinery which Java class and
			// which managed type this binding stands for.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an already existing Java object; transfer states whether this wrapper takes over
		/// the given reference or leaves it with the caller.
		/// </summary>
		protected SetCardDataRequest1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once per type from the Java class name and the managed type; every field, method
		/// and constructor call in this class resolves through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/SetCardDataRequest1", typeof (SetCardDataRequest1));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='SetCardDataRequest1']/constructor[@name='SetCardDataRequest1' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SetCardDataRequest1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java peer already exists, so creating a second Java
			// object is skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// The runtime type is passed so a managed subclass gets its own Java peer class
				// rather than this base class; "()V" selects the Java no-argument constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// The three calls form one sequence: the Java object is obtained, SetHandle makes
				// this wrapper take over its local reference, then FinishCreateInstance completes
				// construction with the same "()V" signature.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		public virtual unsafe string CardId {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='SetCardDataRequest1']/method[@name='getCardId' and count(parameter)=0]"
			[Register ("getCardId", "()Ljava/lang/String;", "GetGetCardIdHandler")]
			get {
				// CardId calls the Java getter and setter virtually, so an override in a Java or
				// managed subclass is honored.
				const string __id = "getCardId.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetString converts the result and takes over its local reference; a null
					// Java string returns null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='SetCardDataRequest1']/method[@name='setCardId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setCardId", "(Ljava/lang/String;)V", "GetSetCardId_Ljava_lang_String_Handler")]
			set {
				const string __id = "setCardId.(Ljava/lang/String;)V";
			
				// The argument travels as a new local string reference in a one-slot stack buffer
				// and is deleted after the call in finally, also when the Java setter throws.
				IntPtr native_p0 = JNIEnv.NewString (value);
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		public virtual unsafe string NIF {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='SetCardDataRequest1']/method[@name='getNIF' and count(parameter)=0]"
			[Register ("getNIF", "()Ljava/lang/String;", "GetGetNIFHandler")]
			get {
				// NIF follows the CardId pattern with getNIF and setNIF; unlike the protected Nif
				// property, it goes through the Java methods rather than the field.
				const string __id = "getNIF.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='SetCardDataRequest1']/method[@name='setNIF' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setNIF", "(Ljava/lang/String;)V", "GetSetNIF_Ljava_lang_String_Handler")]
			set {
				const string __id = "setNIF.(Ljava/lang/String;)V";
			
				// The same owned local string reference is created here and released in the
				// finally block below.
				IntPtr native_p0 = JNIEnv.NewString (value);
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='SetCardDataRequest1']/method[@name='getCardCVMLimit' and count(parameter)=0]"
		[Register ("getCardCVMLimit", "()[B", "GetGetCardCVMLimitHandler")]
		public virtual unsafe byte[] GetCardCVMLimit ()
		{
			// Returns a managed byte[] built from the Java array, so later writes to the returned
			// array do not reach the Java object unless passed back through SetCardCVMLimit.
			const string __id = "getCardCVMLimit.()[B";
			try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='SetCardDataRequest1']/method[@name='getCardImage' and count(parameter)=0]"
		[Register ("getCardImage", "()[B", "GetGetCardImageHandler")]
		public virtual unsafe byte[] GetCardImage ()
		{
			// GetCardImage works exactly like GetCardCVMLimit for the image bytes, with the same
			// conversion and release of the local reference.
			const string __id = "getCardImage.()[B";
			try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java calls to getCardId on a managed subclass; it is created on the first
		/// handler request and reused after that.
		/// </summary>
		static Delegate cb_getCardId;
#pragma warning disable 0169
		/// <summary>
		/// This method's name is written in the Register attribute on the CardId getter, which is
		/// how the runtime finds it, so renaming one needs the other changed too.
		/// </summary>
		static Delegate GetGetCardIdHandler ()
		{
			if (cb_getCardId == null)
				cb_getCardId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardId);
			return cb_getCardId;
		}

		/// <summary>
		/// Java entry point: finds the managed wrapper for the Java object without taking its
		/// reference, reads CardId, and returns a new local Java string that the Java caller then
		/// owns.
		/// </summary>
		static IntPtr n_GetCardId (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardDataRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardDataRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.CardId);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setCardId calls arriving from Java, built on first request like
		/// cb_getCardId.
		/// </summary>
		static Delegate cb_setCardId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCardId_Ljava_lang_String_Handler ()
		{
			if (cb_setCardId_Ljava_lang_String_ == null)
				cb_setCardId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCardId_Ljava_lang_String_);
			return cb_setCardId_Ljava_lang_String_;
		}

		/// <summary>
		/// Both incoming references belong to the JNI caller, which is why the wrapper lookup and
		/// the string conversion use DoNotTransfer.
		/// </summary>
		static void n_SetCardId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardDataRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardDataRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigning through the property dispatches to any managed override of the CardId
			// setter.
			__this.CardId = p0;
		}
#pragma warning restore 0169

		static Delegate cb_getNIF;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in the Register attribute on the NIF getter; it caches its delegate the
		/// same way as the CardId handlers.
		/// </summary>
		static Delegate GetGetNIFHandler ()
		{
			if (cb_getNIF == null)
				cb_getNIF = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNIF);
			return cb_getNIF;
		}

		/// <summary>
		/// Mirrors n_GetCardId for getNIF, returning a new local string for the Java caller.
		/// </summary>
		static IntPtr n_GetNIF (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardDataRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardDataRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
		/// Mirrors n_SetCardId_Ljava_lang_String_ for setNIF, leaving both references with the JNI
		/// caller.
		/// </summary>
		static void n_SetNIF_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardDataRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardDataRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.NIF = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java calls to getCardCVMLimit on a managed subclass.
		/// </summary>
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
			global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardDataRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardDataRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray copies the managed result into a new Java byte array returned as a local
			// reference to the Java caller.
			return JNIEnv.NewArray (__this.GetCardCVMLimit ());
		}
#pragma warning restore 0169

		static Delegate cb_getCardImage;
#pragma warning disable 0169
		static Delegate GetGetCardImageHandler ()
		{
			if (cb_getCardImage == null)
				cb_getCardImage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardImage);
			return cb_getCardImage;
		}

		/// <summary>
		/// Mirrors n_GetCardCVMLimit for the image bytes.
		/// </summary>
		static IntPtr n_GetCardImage (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardDataRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardDataRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetCardImage ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setCardCVMLimit; the handler name GetSetCardCVMLimit_arrayBHandler
		/// must match the Register attribute on SetCardCVMLimit.
		/// </summary>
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
			global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardDataRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardDataRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java array is copied into a managed byte[] without taking over the Java
			// reference, which stays owned by the JNI caller.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetCardCVMLimit (p0);
			// Copying back makes element changes made by the override visible in the caller's Java
			// array: if it writes 7 at index 0 of a 3-byte array, the Java array's index 0 becomes
			// 7. A null array skips the copy.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='SetCardDataRequest1']/method[@name='setCardCVMLimit' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setCardCVMLimit", "([B)V", "GetSetCardCVMLimit_arrayBHandler")]
		public virtual unsafe void SetCardCVMLimit (byte[] p0)
		{
			const string __id = "setCardCVMLimit.([B)V";
		
			// NewArray copies p0 into a new Java byte array held by a local reference that this
			// method owns.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The copy-back and delete run only for a non-null p0.
				if (p0 != null) {
					// Copying the Java array back into p0 lets changes made by the Java setter
					// show in the caller's array: with p0 = {1, 2} and a setter that writes 9 at
					// index 1, p0 ends as {1, 9}.
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// KeepAlive keeps p0 reachable until the Java call and the copy-back have
				// finished.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for setCardImage calls from Java, built on first request.
		/// </summary>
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
			global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardDataRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardDataRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// As with the CVM limit, the caller's Java array is read into a managed copy while its
			// reference stays with the caller.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetCardImage (p0);
			// Writes the override's element changes back into the caller's Java array; skipped for
			// a null array.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='SetCardDataRequest1']/method[@name='setCardImage' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setCardImage", "([B)V", "GetSetCardImage_arrayBHandler")]
		public virtual unsafe void SetCardImage (byte[] p0)
		{
			const string __id = "setCardImage.([B)V";
		
			// SetCardImage repeats the SetCardCVMLimit sequence: copy out, call Java, copy back,
			// then delete the local reference.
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
				// Keeps p0 reachable until the Java call and the copy-back are done.
				GC.KeepAlive (p0);
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='SetCardDataResponse1']"
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/services/model/SetCardDataResponse1", DoNotGenerateAcw=true)]
	public partial class SetCardDataResponse1 : global::Java.Lang.Object {
		internal static new IntPtr class_ref {
			get {
				// Handle of the Java response class, taken from the response's own _members.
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
		/// Wraps an existing Java response object under the given ownership rule.
		/// </summary>
		protected SetCardDataResponse1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once from the response's Java class name; every member of this class resolves
		/// through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/SetCardDataResponse1", typeof (SetCardDataResponse1));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='SetCardDataResponse1']/constructor[@name='SetCardDataResponse1' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SetCardDataResponse1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when this wrapper is already bound to one.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		public virtual unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardResultStatusEnum ResultStatus {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='SetCardDataResponse1']/method[@name='getResultStatus' and count(parameter)=0]"
			[Register ("getResultStatus", "()Lsibs/hcesdk/implementlib/services/model/SetCardResultStatusEnum;", "GetGetResultStatusHandler")]
			get {
				// ResultStatus wraps getResultStatus and setResultStatus; the value is a managed
				// wrapper of a Java enum constant, not a .NET enum, and the setter accepts null.
				const string __id = "getResultStatus.()Lsibs/hcesdk/implementlib/services/model/SetCardResultStatusEnum;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetObject wraps the returned constant and takes over its local reference; a
					// Java null gives null.
					return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardResultStatusEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='SetCardDataResponse1']/method[@name='setResultStatus' and count(parameter)=1 and parameter[1][@type='lorderio.hcesdk.implementlib.services.model.SetCardResultStatusEnum']]"
			[Register ("setResultStatus", "(Lsibs/hcesdk/implementlib/services/model/SetCardResultStatusEnum;)V", "GetSetResultStatus_Lsibs_hcesdk_implementlib_services_model_SetCardResultStatusEnum_Handler")]
			set {
				const string __id = "setResultStatus.(Lsibs/hcesdk/implementlib/services/model/SetCardResultStatusEnum;)V";
			
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// No new reference is created: the wrapper's existing handle, or a zero handle for
				// null, is passed, so nothing needs deleting afterwards.
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// KeepAlive keeps value, and so its handle, valid until the Java setter has
					// returned.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getResultStatus on a managed subclass.
		/// </summary>
		static Delegate cb_getResultStatus;
#pragma warning disable 0169
		static Delegate GetGetResultStatusHandler ()
		{
			if (cb_getResultStatus == null)
				cb_getResultStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetResultStatus);
			return cb_getResultStatus;
		}

		static IntPtr n_GetResultStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardDataResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardDataResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle creates a new local reference that the Java caller owns.
			return JNIEnv.ToLocalJniHandle (__this.ResultStatus);
		}
#pragma warning restore 0169

		static Delegate cb_setResultStatus_Lsibs_hcesdk_implementlib_services_model_SetCardResultStatusEnum_;
#pragma warning disable 0169
		static Delegate GetSetResultStatus_Lsibs_hcesdk_implementlib_services_model_SetCardResultStatusEnum_Handler ()
		{
			if (cb_setResultStatus_Lsibs_hcesdk_implementlib_services_model_SetCardResultStatusEnum_ == null)
				cb_setResultStatus_Lsibs_hcesdk_implementlib_services_model_SetCardResultStatusEnum_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetResultStatus_Lsibs_hcesdk_implementlib_services_model_SetCardResultStatusEnum_);
			// Returns the same delegate on every request after the first.
			return cb_setResultStatus_Lsibs_hcesdk_implementlib_services_model_SetCardResultStatusEnum_;
		}

		static void n_SetResultStatus_Lsibs_hcesdk_implementlib_services_model_SetCardResultStatusEnum_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardDataResponse1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardDataResponse1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming constant is wrapped without taking over its reference, which stays with
			// the JNI caller.
			global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardResultStatusEnum p0 = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardResultStatusEnum> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ResultStatus = p0;
		}
#pragma warning restore 0169

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='SetCardResultStatusEnum']"
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/services/model/SetCardResultStatusEnum", DoNotGenerateAcw=true)]
	public sealed partial class SetCardResultStatusEnum : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='SetCardResultStatusEnum']/field[@name='CARD_CVM_LIMIT_OUT_OF_RANGE']"
		[Register ("CARD_CVM_LIMIT_OUT_OF_RANGE")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardResultStatusEnum CardCvmLimitOutOfRange {
			get {
				// Each read fetches the Java static field anew through _members and wraps the
				// constant; the key pairs the constant's name with the enum's own type descriptor.
				const string __id = "CARD_CVM_LIMIT_OUT_OF_RANGE.Lsibs/hcesdk/implementlib/services/model/SetCardResultStatusEnum;";
			
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardResultStatusEnum> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='SetCardResultStatusEnum']/field[@name='CARD_NOT_FOUND']"
		[Register ("CARD_NOT_FOUND")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardResultStatusEnum CardNotFound {
			get {
				// CardNotFound reads its constant the same way, with a fresh static-field fetch on
				// every access.
				const string __id = "CARD_NOT_FOUND.Lsibs/hcesdk/implementlib/services/model/SetCardResultStatusEnum;";
			
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardResultStatusEnum> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='SetCardResultStatusEnum']/field[@name='DE_WRONG_LEN']"
		[Register ("DE_WRONG_LEN")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardResultStatusEnum DeWrongLen {
			get {
				// DeWrongLen reads its constant through the same static-field path.
				const string __id = "DE_WRONG_LEN.Lsibs/hcesdk/implementlib/services/model/SetCardResultStatusEnum;";
			
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardResultStatusEnum> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='SetCardResultStatusEnum']/field[@name='OK']"
		[Register ("OK")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardResultStatusEnum Ok {
			get {
				// Ok reads its constant through the same static-field path.
				const string __id = "OK.Lsibs/hcesdk/implementlib/services/model/SetCardResultStatusEnum;";
			
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardResultStatusEnum> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='SetCardResultStatusEnum']/field[@name='UNKNOWN_DE']"
		[Register ("UNKNOWN_DE")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardResultStatusEnum UnknownDe {
			get {
				// UnknownDe reads its constant through the same static-field path.
				const string __id = "UNKNOWN_DE.Lsibs/hcesdk/implementlib/services/model/SetCardResultStatusEnum;";
			
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardResultStatusEnum> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='SetCardResultStatusEnum']/field[@name='WRONG_STATE']"
		[Register ("WRONG_STATE")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardResultStatusEnum WrongState {
			get {
				// WrongState reads its constant through the same static-field path.
				const string __id = "WRONG_STATE.Lsibs/hcesdk/implementlib/services/model/SetCardResultStatusEnum;";
			
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardResultStatusEnum> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static new IntPtr class_ref {
			get {
				// Handle of the Java enum class, used by the peer machinery for static field and
				// method lookups.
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
		/// Internal because Java enum constants cannot be constructed from outside; wrappers are
		/// only made for existing Java constants.
		/// </summary>
		internal SetCardResultStatusEnum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once from the enum's Java class name; the static fields and methods above and
		/// below all resolve through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/SetCardResultStatusEnum", typeof (SetCardResultStatusEnum));

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='SetCardResultStatusEnum']/method[@name='fromValue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("fromValue", "(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/SetCardResultStatusEnum;", "")]
		public static unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardResultStatusEnum FromValue (string p0)
		{
			const string __id = "fromValue.(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/SetCardResultStatusEnum;";
		
			// The string becomes an owned local reference passed to the Java static fromValue and
			// deleted in finally; a Java null result gives null.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardResultStatusEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='SetCardResultStatusEnum']/method[@name='value' and count(parameter)=0]"
		[Register ("value", "()Ljava/lang/String;", "")]
		public unsafe string Value ()
		{
			// The class is sealed, so value() can be called nonvirtually with no subclass override
			// to dispatch to.
			const string __id = "value.()Ljava/lang/String;";
			try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// The Java string result is converted and its local reference taken over; a
					// null result gives null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='SetCardResultStatusEnum']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/SetCardResultStatusEnum;", "")]
		public static unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardResultStatusEnum ValueOf (string p0)
		{
			// Java's standard valueOf matches the constant name exactly, so "OK" returns Ok; an
			// unmatched name makes Java throw IllegalArgumentException, which surfaces as a
			// managed exception.
			const string __id = "valueOf.(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/SetCardResultStatusEnum;";
		
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardResultStatusEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The argument's local reference is released whether the lookup succeeds or
				// throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='SetCardResultStatusEnum']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lsibs/hcesdk/implementlib/services/model/SetCardResultStatusEnum;", "")]
		public static unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardResultStatusEnum[] Values ()
		{
			// Returns every constant in Java declaration order; Java builds a new array on each
			// call.
			const string __id = "values.()[Lsibs/hcesdk/implementlib/services/model/SetCardResultStatusEnum;";
			try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// GetArray turns the Java array into a managed array of wrappers and takes
					// over the local array reference.
					return (global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardResultStatusEnum[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Lorderio.Hcesdk.Implementlib.Services.Model.SetCardResultStatusEnum));
			} finally {
			}
		}

	}
}
