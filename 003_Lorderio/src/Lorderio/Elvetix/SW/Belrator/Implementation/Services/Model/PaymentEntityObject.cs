/*
 * Exposes a Java class to managed code as a peer object whose six properties each forward to a
 * Java getter and setter through JNI, using the class data held in _members. When managed code
 * reads or writes a property, the call goes out to Java through _members.InstanceMethods. Strings
 * and Boolean wrappers are converted at the boundary, and temporary local references are released.
 * The reverse path runs when Java calls one of those methods on an object whose managed type
 * overrides the property: the runtime asks the Handler method named in the property's Register
 * attribute for a delegate, and the matching n_ method finds the managed peer and runs the
 * property. Those delegates are built once and cached in the static cb_ fields, and _members is
 * shared by every instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model
{
	/// <summary>
	/// Binds this type to the Java class with the given JNI name. DoNotGenerateAcw means no Java
	/// wrapper class is produced for this type itself, because the Java class already exists;
	/// managed subclasses still get one.
	/// </summary>
	[Register ("lorderio/elvetix/sw/belrator/implementation/services/model/PaymentEntityObject", DoNotGenerateAcw=true)]
	public class PaymentEntityObject : Java.Lang.Object {

		/// <summary>
		/// Each cb_ field caches the delegate that its Handler method builds on first request, so
		/// every JNI callback is wrapped only once per process. These fields stay null until Java
		/// first needs the callback.
		/// </summary>
		static Delegate cb_getPaymentEntityCode;
		static Delegate cb_setPaymentEntityCode_Ljava_lang_String_;
		static Delegate cb_getPaymentEntityContacts;
		static Delegate cb_setPaymentEntityContacts_Ljava_lang_String_;
		static Delegate cb_getPaymentEntityImageUri;
		static Delegate cb_setPaymentEntityImageUri_Ljava_lang_String_;
		static Delegate cb_getPaymentEntityName;
		static Delegate cb_setPaymentEntityName_Ljava_lang_String_;
		static Delegate cb_getPaymentEntityUrgencyFlag;
		static Delegate cb_setPaymentEntityUrgencyFlag_Ljava_lang_Boolean_;
		static Delegate cb_getPaymentEntityUriDetails;
		static Delegate cb_setPaymentEntityUriDetails_Ljava_lang_String_;

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the shared _members. It is the same value
		/// that ThresholdClass returns.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base class the JNI member table for this Java class, so that field and method
		/// lookups are resolved against it and cached there.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle that the base class treats as the boundary for this binding, matching
		/// the type given in ThresholdType.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type registered in _members. Invocation code compares it with GetType() to tell
		/// this class apart from a managed subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. The transfer argument
		/// says whether this peer takes over the passed reference or must leave it to the caller.
		/// </summary>
		protected PaymentEntityObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java object through its no-argument constructor and binds this managed
		/// peer to it.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe PaymentEntityObject () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java side created the object first and the managed
			// peer is being activated for it; creating a second Java object in that case would
			// leave the peer pointing at the wrong instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() lets a managed subclass allocate its own Java wrapper class
				// rather than this base Java class. Only allocation happens here, and the Java
				// constructor has not run yet.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle is set before the constructor runs, so that Java callbacks fired
				// during construction can already find this peer. TransferLocalRef hands the local
				// reference over to this object.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java ()V constructor on the object allocated above, completing the
				// two-step creation.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector named in the getPaymentEntityCode Register attribute. It lazily wraps
		/// n_GetPaymentEntityCode with JNINativeWrapper, which adds exception handling at the JNI
		/// boundary, and caches the result.
		/// </summary>
		static Delegate GetGetPaymentEntityCodeHandler ()
		{
			if (cb_getPaymentEntityCode == null)
				cb_getPaymentEntityCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPaymentEntityCode);
			return cb_getPaymentEntityCode;
		}

		/// <summary>
		/// Entry point used when Java calls getPaymentEntityCode. It resolves the managed peer from
		/// the Java reference without taking ownership of that reference. It then returns a new
		/// Java string built from the managed property, which may be a subclass override.
		/// </summary>
		static IntPtr n_GetPaymentEntityCode (IntPtr jnienv, IntPtr native__this)
		{
			PaymentEntityObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.PaymentEntityObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.PaymentEntityCode);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for setPaymentEntityCode callbacks from Java, cached the same way as the
		/// getter's delegate.
		/// </summary>
		static Delegate GetSetPaymentEntityCode_Ljava_lang_String_Handler ()
		{
			if (cb_setPaymentEntityCode_Ljava_lang_String_ == null)
				cb_setPaymentEntityCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPaymentEntityCode_Ljava_lang_String_);
			return cb_setPaymentEntityCode_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads the Java string argument into a managed string without taking ownership, because
		/// that reference belongs to the Java caller. It then assigns the string through the
		/// possibly overridden managed property.
		/// </summary>
		static void n_SetPaymentEntityCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			PaymentEntityObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.PaymentEntityObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PaymentEntityCode = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads and writes the Java object's code string. Because the property is virtual, Java
		/// calls to these methods reach a managed override through the callbacks above.
		/// </summary>
		public virtual unsafe string PaymentEntityCode {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='PaymentEntityObject']/method[@name='getPaymentEntityCode' and count(parameter)=0]"
			[Register ("getPaymentEntityCode", "()Ljava/lang/String;", "GetGetPaymentEntityCodeHandler")]
			get {
				try {
					// InvokeVirtualObjectMethod calls the Java method virtually when this object
					// is exactly this type. For a managed subclass it calls this class's Java
					// method nonvirtually, so an override that calls base does not loop back into
					// itself.
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPaymentEntityCode.()Ljava/lang/String;", this, null);
					// Copies the returned Java string into managed memory. TransferLocalRef frees
					// the local reference afterwards.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='PaymentEntityObject']/method[@name='setPaymentEntityCode' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setPaymentEntityCode", "(Ljava/lang/String;)V", "GetSetPaymentEntityCode_Ljava_lang_String_Handler")]
			set {
				// Creates a local JNI reference to a Java copy of value. That reference must be
				// freed, which the finally block does.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// The single argument lives on the stack for the duration of the call only, so
					// nothing here is kept after the setter returns.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setPaymentEntityCode.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Runs even if the Java setter throws, so local references do not pile up in a
					// long-running JNI frame.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate connector for getPaymentEntityContacts; it works the same way as the code
		/// getter connector.
		/// </summary>
		static Delegate GetGetPaymentEntityContactsHandler ()
		{
			if (cb_getPaymentEntityContacts == null)
				cb_getPaymentEntityContacts = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPaymentEntityContacts);
			return cb_getPaymentEntityContacts;
		}

		/// <summary>
		/// Java-to-managed path for the contacts getter, which returns a fresh Java string.
		/// </summary>
		static IntPtr n_GetPaymentEntityContacts (IntPtr jnienv, IntPtr native__this)
		{
			PaymentEntityObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.PaymentEntityObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.PaymentEntityContacts);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Delegate connector for setPaymentEntityContacts callbacks.
		/// </summary>
		static Delegate GetSetPaymentEntityContacts_Ljava_lang_String_Handler ()
		{
			if (cb_setPaymentEntityContacts_Ljava_lang_String_ == null)
				cb_setPaymentEntityContacts_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPaymentEntityContacts_Ljava_lang_String_);
			return cb_setPaymentEntityContacts_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the borrowed Java string and stores it through the managed contacts property.
		/// </summary>
		static void n_SetPaymentEntityContacts_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			PaymentEntityObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.PaymentEntityObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PaymentEntityContacts = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Contacts string on the Java object. It uses the same call and reference-release pattern
		/// as PaymentEntityCode.
		/// </summary>
		public virtual unsafe string PaymentEntityContacts {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='PaymentEntityObject']/method[@name='getPaymentEntityContacts' and count(parameter)=0]"
			[Register ("getPaymentEntityContacts", "()Ljava/lang/String;", "GetGetPaymentEntityContactsHandler")]
			get {
				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPaymentEntityContacts.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='PaymentEntityObject']/method[@name='setPaymentEntityContacts' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setPaymentEntityContacts", "(Ljava/lang/String;)V", "GetSetPaymentEntityContacts_Ljava_lang_String_Handler")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setPaymentEntityContacts.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate connector for getPaymentEntityImageUri callbacks.
		/// </summary>
		static Delegate GetGetPaymentEntityImageUriHandler ()
		{
			if (cb_getPaymentEntityImageUri == null)
				cb_getPaymentEntityImageUri = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPaymentEntityImageUri);
			return cb_getPaymentEntityImageUri;
		}

		static IntPtr n_GetPaymentEntityImageUri (IntPtr jnienv, IntPtr native__this)
		{
			PaymentEntityObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.PaymentEntityObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.PaymentEntityImageUri);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Delegate connector for setPaymentEntityImageUri callbacks.
		/// </summary>
		static Delegate GetSetPaymentEntityImageUri_Ljava_lang_String_Handler ()
		{
			if (cb_setPaymentEntityImageUri_Ljava_lang_String_ == null)
				cb_setPaymentEntityImageUri_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPaymentEntityImageUri_Ljava_lang_String_);
			return cb_setPaymentEntityImageUri_Ljava_lang_String_;
		}

		static void n_SetPaymentEntityImageUri_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			PaymentEntityObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.PaymentEntityObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PaymentEntityImageUri = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Image URI string on the Java object, handled as a plain string with no URI parsing on
		/// either side.
		/// </summary>
		public virtual unsafe string PaymentEntityImageUri {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='PaymentEntityObject']/method[@name='getPaymentEntityImageUri' and count(parameter)=0]"
			[Register ("getPaymentEntityImageUri", "()Ljava/lang/String;", "GetGetPaymentEntityImageUriHandler")]
			get {
				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPaymentEntityImageUri.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='PaymentEntityObject']/method[@name='setPaymentEntityImageUri' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setPaymentEntityImageUri", "(Ljava/lang/String;)V", "GetSetPaymentEntityImageUri_Ljava_lang_String_Handler")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setPaymentEntityImageUri.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate connector for getPaymentEntityName callbacks.
		/// </summary>
		static Delegate GetGetPaymentEntityNameHandler ()
		{
			if (cb_getPaymentEntityName == null)
				cb_getPaymentEntityName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPaymentEntityName);
			return cb_getPaymentEntityName;
		}

		static IntPtr n_GetPaymentEntityName (IntPtr jnienv, IntPtr native__this)
		{
			PaymentEntityObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.PaymentEntityObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.PaymentEntityName);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Delegate connector for setPaymentEntityName callbacks.
		/// </summary>
		static Delegate GetSetPaymentEntityName_Ljava_lang_String_Handler ()
		{
			if (cb_setPaymentEntityName_Ljava_lang_String_ == null)
				cb_setPaymentEntityName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPaymentEntityName_Ljava_lang_String_);
			return cb_setPaymentEntityName_Ljava_lang_String_;
		}

		static void n_SetPaymentEntityName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			PaymentEntityObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.PaymentEntityObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PaymentEntityName = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Name string on the Java object, following the same getter and setter pattern as the
		/// other string properties.
		/// </summary>
		public virtual unsafe string PaymentEntityName {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='PaymentEntityObject']/method[@name='getPaymentEntityName' and count(parameter)=0]"
			[Register ("getPaymentEntityName", "()Ljava/lang/String;", "GetGetPaymentEntityNameHandler")]
			get {
				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPaymentEntityName.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='PaymentEntityObject']/method[@name='setPaymentEntityName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setPaymentEntityName", "(Ljava/lang/String;)V", "GetSetPaymentEntityName_Ljava_lang_String_Handler")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setPaymentEntityName.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for getPaymentEntityUrgencyFlag. Its delegate signature is the same as the
		/// string getters because a Boolean wrapper also crosses JNI as an object handle.
		/// </summary>
		static Delegate GetGetPaymentEntityUrgencyFlagHandler ()
		{
			if (cb_getPaymentEntityUrgencyFlag == null)
				cb_getPaymentEntityUrgencyFlag = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPaymentEntityUrgencyFlag);
			return cb_getPaymentEntityUrgencyFlag;
		}

		static IntPtr n_GetPaymentEntityUrgencyFlag (IntPtr jnienv, IntPtr native__this)
		{
			PaymentEntityObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.PaymentEntityObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the Java Boolean wrapped by the managed value,
			// instead of creating a string.
			return JNIEnv.ToLocalJniHandle (__this.PaymentEntityUrgencyFlag);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetPaymentEntityUrgencyFlag_Ljava_lang_Boolean_Handler ()
		{
			if (cb_setPaymentEntityUrgencyFlag_Ljava_lang_Boolean_ == null)
				cb_setPaymentEntityUrgencyFlag_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPaymentEntityUrgencyFlag_Ljava_lang_Boolean_);
			return cb_setPaymentEntityUrgencyFlag_Ljava_lang_Boolean_;
		}

		/// <summary>
		/// The Boolean argument is wrapped as a managed Java.Lang.Boolean peer, not unboxed, so a
		/// null from Java can reach the property as null.
		/// </summary>
		static void n_SetPaymentEntityUrgencyFlag_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			PaymentEntityObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.PaymentEntityObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PaymentEntityUrgencyFlag = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Nullable java.lang.Boolean flag rather than a C# bool, which allows three states: true,
		/// false and null.
		/// </summary>
		public virtual unsafe global::Java.Lang.Boolean PaymentEntityUrgencyFlag {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='PaymentEntityObject']/method[@name='getPaymentEntityUrgencyFlag' and count(parameter)=0]"
			[Register ("getPaymentEntityUrgencyFlag", "()Ljava/lang/Boolean;", "GetGetPaymentEntityUrgencyFlagHandler")]
			get {
				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPaymentEntityUrgencyFlag.()Ljava/lang/Boolean;", this, null);
					// Obtains a managed wrapper for the returned Boolean object and takes over its
					// local reference.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='PaymentEntityObject']/method[@name='setPaymentEntityUrgencyFlag' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
			[Register ("setPaymentEntityUrgencyFlag", "(Ljava/lang/Boolean;)V", "GetSetPaymentEntityUrgencyFlag_Ljava_lang_Boolean_Handler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// No new reference is created here: the existing handle of value is passed,
					// and null becomes IntPtr.Zero, which Java receives as null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setPaymentEntityUrgencyFlag.(Ljava/lang/Boolean;)V", this, __args);
				} finally {
					// Keeps the managed wrapper, and therefore its handle, from being collected
					// until the Java call has returned.
					global::System.GC.KeepAlive (value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate connector for getPaymentEntityUriDetails callbacks.
		/// </summary>
		static Delegate GetGetPaymentEntityUriDetailsHandler ()
		{
			if (cb_getPaymentEntityUriDetails == null)
				cb_getPaymentEntityUriDetails = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPaymentEntityUriDetails);
			return cb_getPaymentEntityUriDetails;
		}

		static IntPtr n_GetPaymentEntityUriDetails (IntPtr jnienv, IntPtr native__this)
		{
			PaymentEntityObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.PaymentEntityObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.PaymentEntityUriDetails);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Delegate connector for setPaymentEntityUriDetails callbacks.
		/// </summary>
		static Delegate GetSetPaymentEntityUriDetails_Ljava_lang_String_Handler ()
		{
			if (cb_setPaymentEntityUriDetails_Ljava_lang_String_ == null)
				cb_setPaymentEntityUriDetails_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPaymentEntityUriDetails_Ljava_lang_String_);
			return cb_setPaymentEntityUriDetails_Ljava_lang_String_;
		}

		static void n_SetPaymentEntityUriDetails_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			PaymentEntityObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.PaymentEntityObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PaymentEntityUriDetails = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// URI details string on the Java object, passed through unchanged in both directions.
		/// </summary>
		public virtual unsafe string PaymentEntityUriDetails {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='PaymentEntityObject']/method[@name='getPaymentEntityUriDetails' and count(parameter)=0]"
			[Register ("getPaymentEntityUriDetails", "()Ljava/lang/String;", "GetGetPaymentEntityUriDetailsHandler")]
			get {
				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPaymentEntityUriDetails.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='PaymentEntityObject']/method[@name='setPaymentEntityUriDetails' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setPaymentEntityUriDetails", "(Ljava/lang/String;)V", "GetSetPaymentEntityUriDetails_Ljava_lang_String_Handler")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setPaymentEntityUriDetails.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Shared JNI member table that every member above depends on. It is created during static
		/// initialization, before any instance or callback can use it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/implementation/services/model/PaymentEntityObject", typeof (PaymentEntityObject));
	}
}
