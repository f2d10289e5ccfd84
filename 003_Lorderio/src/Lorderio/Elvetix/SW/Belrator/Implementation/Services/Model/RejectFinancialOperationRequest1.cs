/*
 * Wraps a Java RejectFinancialOperationRequest1 object so managed code can read and write its
 * three string values, OperationCode, Pin and ServiceOperationTypeCode, by calling the Java
 * getters and setters over JNI. Every call goes through the shared static _members table, which
 * locates Java members by "name.signature" strings. For each accessor there is also a static n_
 * callback and a lazily built delegate, so Java code can reach a managed subclass that overrides
 * the property. Those callbacks turn Java arguments into managed values and go back through the
 * virtual property. The public constructor creates a new Java instance, and the protected one
 * wraps a Java object that already exists.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='RejectFinancialOperationRequest1']"
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/implementation/services/model/RejectFinancialOperationRequest1", DoNotGenerateAcw=true)]
	public class RejectFinancialOperationRequest1 : global::Java.Lang.Object {
		/// <summary>
		/// Member table for the Java class at this JNI path. Every constructor, getter and setter
		/// call below finds its Java method here by a "name.signature" string, so the path and
		/// those strings must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/implementation/services/model/RejectFinancialOperationRequest1", typeof (RejectFinancialOperationRequest1));

		/// <summary>
		/// JNI handle of the Java class itself, not of an instance. It is the same value
		/// ThresholdClass returns.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Giving the base Java.Lang.Object this type's own member table makes its JNI calls
		/// resolve against this Java class rather than a base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type this wrapper
		/// stands for. The runtime uses them to tell an instance of exactly this type from a
		/// managed subclass.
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

		/// <summary>
		/// Wraps a Java object that already exists. transfer says whether this wrapper takes over
		/// the reference in javaReference or leaves it with the caller.
		/// </summary>
		protected RejectFinancialOperationRequest1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='RejectFinancialOperationRequest1']/constructor[@name='RejectFinancialOperationRequest1' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RejectFinancialOperationRequest1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java object already exists, as when Java created it and
			// the runtime is building its managed peer, so a second Java instance is not made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Starts the Java no-argument constructor matching "()V". Passing GetType() rather
				// than this class lets a managed subclass be created as its own type.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The returned local reference is handed to this wrapper (TransferLocalRef), so it
				// is not deleted here.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction only after the handle is bound to this object.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for Java calls to getOperationCode on a managed subclass. It stays null until
		/// GetGetOperationCodeHandler first runs.
		/// </summary>
		static Delegate cb_getOperationCode;
#pragma warning restore 0169
		/// <summary>
		/// Named in the Register attribute on the OperationCode getter, so the runtime asks for it
		/// when it links the Java method to managed code. The delegate is built on first use and
		/// reused after that.
		/// </summary>
		static Delegate GetGetOperationCodeHandler ()
		{
			if (cb_getOperationCode == null)
				cb_getOperationCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOperationCode);
			return cb_getOperationCode;
		}

		/// <summary>
		/// Entry point from Java. It finds the managed object behind native__this without taking
		/// over Java's reference (DoNotTransfer), reads the virtual property so an override is
		/// honoured, and returns the text as a new Java string.
		/// </summary>
		static IntPtr n_GetOperationCode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RejectFinancialOperationRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.OperationCode);
		}
#pragma warning disable 0169
		static Delegate cb_setOperationCode_Ljava_lang_String_;
#pragma warning restore 0169
		static Delegate GetSetOperationCode_Ljava_lang_String_Handler ()
		{
			if (cb_setOperationCode_Ljava_lang_String_ == null)
				cb_setOperationCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOperationCode_Ljava_lang_String_);
			return cb_setOperationCode_Ljava_lang_String_;
		}

		/// <summary>
		/// Reverse of n_GetOperationCode: Java's string argument is copied into a managed string
		/// while Java keeps its reference, and the value goes through the virtual setter.
		/// </summary>
		static void n_SetOperationCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RejectFinancialOperationRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.OperationCode = value;
		}

		/// <summary>
		/// Both accessors call Java getOperationCode and setOperationCode, so the value lives in
		/// the Java object, not in this wrapper.
		/// </summary>
		public virtual unsafe string OperationCode {
			[Register ("getOperationCode", "()Ljava/lang/String;", "GetGetOperationCodeHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getOperationCode.()Ljava/lang/String;", this, null);
					// TransferLocalRef lets GetString release the local reference to the returned
					// Java string once its text is copied.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setOperationCode", "(Ljava/lang/String;)V", "GetSetOperationCode_Ljava_lang_String_Handler")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// One argument slot, matching the single String parameter in the signature. It
					// is placed on the stack, so nothing has to be freed.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setOperationCode.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Deleting the local string reference in finally releases it even when the
					// Java setter throws. If the Java object stored the string, it holds its own
					// reference.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// Pin uses the same delegate, callback and accessor pattern as OperationCode, against
		/// getPin and setPin.
		/// </summary>
		static Delegate cb_getPin;
#pragma warning restore 0169
		static Delegate GetGetPinHandler ()
		{
			if (cb_getPin == null)
				cb_getPin = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPin);
			return cb_getPin;
		}

		static IntPtr n_GetPin (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RejectFinancialOperationRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed Pin value to Java as a new Java string.
			return JNIEnv.NewString (__this.Pin);
		}
#pragma warning disable 0169
		static Delegate cb_setPin_Ljava_lang_String_;
#pragma warning restore 0169
		static Delegate GetSetPin_Ljava_lang_String_Handler ()
		{
			if (cb_setPin_Ljava_lang_String_ == null)
				cb_setPin_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPin_Ljava_lang_String_);
			return cb_setPin_Ljava_lang_String_;
		}

		static void n_SetPin_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RejectFinancialOperationRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies Java's string argument and stores it through the virtual Pin setter.
			var value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.Pin = value;
		}

		public virtual unsafe string Pin {
			[Register ("getPin", "()Ljava/lang/String;", "GetGetPinHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPin.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setPin", "(Ljava/lang/String;)V", "GetSetPin_Ljava_lang_String_Handler")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setPin.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Released in finally for the same reason as in the OperationCode setter.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// ServiceOperationTypeCode follows the same pattern, against getServiceOperationTypeCode
		/// and setServiceOperationTypeCode.
		/// </summary>
		static Delegate cb_getServiceOperationTypeCode;
#pragma warning restore 0169
		static Delegate GetGetServiceOperationTypeCodeHandler ()
		{
			if (cb_getServiceOperationTypeCode == null)
				cb_getServiceOperationTypeCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetServiceOperationTypeCode);
			return cb_getServiceOperationTypeCode;
		}

		static IntPtr n_GetServiceOperationTypeCode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RejectFinancialOperationRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ServiceOperationTypeCode);
		}
#pragma warning disable 0169
		static Delegate cb_setServiceOperationTypeCode_Ljava_lang_String_;
#pragma warning restore 0169
		static Delegate GetSetServiceOperationTypeCode_Ljava_lang_String_Handler ()
		{
			if (cb_setServiceOperationTypeCode_Ljava_lang_String_ == null)
				cb_setServiceOperationTypeCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetServiceOperationTypeCode_Ljava_lang_String_);
			return cb_setServiceOperationTypeCode_Ljava_lang_String_;
		}

		static void n_SetServiceOperationTypeCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.RejectFinancialOperationRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.ServiceOperationTypeCode = value;
		}

		public virtual unsafe string ServiceOperationTypeCode {
			[Register ("getServiceOperationTypeCode", "()Ljava/lang/String;", "GetGetServiceOperationTypeCodeHandler")]
			get {
				try {
					// The lookup key joins the method name and JNI signature, the same pair named
					// in the Register attribute above.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getServiceOperationTypeCode.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setServiceOperationTypeCode", "(Ljava/lang/String;)V", "GetSetServiceOperationTypeCode_Ljava_lang_String_Handler")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setServiceOperationTypeCode.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Released in finally, as in the other string setters.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
	}
}
