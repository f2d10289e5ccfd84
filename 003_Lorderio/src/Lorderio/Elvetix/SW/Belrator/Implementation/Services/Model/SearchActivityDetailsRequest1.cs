/*
 * Lets managed code work with a Java request object that holds an operation player code, a PIN and
 * a touch-ID tag, by passing each read and write through JNI to the Java getters and setters.
 * Every field and method call goes through the one static _members table, which resolves the Java
 * class and looks up IDs from name-plus-signature strings. Each Java method also has a static n_
 * callback and a lazily cached delegate, so Java can call into a managed subclass that overrides a
 * property. An instance needs a valid Handle, from either constructor, before any member is used.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SearchActivityDetailsRequest1']"
	[global::Android.Runtime.Register ("lorderio/elvetix/sw/belrator/implementation/services/model/SearchActivityDetailsRequest1", DoNotGenerateAcw=true)]
	public class SearchActivityDetailsRequest1 : global::Java.Lang.Object {

		/// <summary>
		/// Raw JNI handle of the Java class that _members resolved, for code in the same assembly
		/// that needs the class rather than an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives the Java.Lang.Object base the shared member table, so inherited calls resolve
			// against this class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Reports this binding's Java class handle to the base; ThresholdType below reports
			// the matching managed type.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[Register ("touchIdTag")]
		protected global::Java.Lang.Boolean TouchIdTag {
			get {
				// Reads the Java field touchIdTag directly rather than calling isTouchIdTag, so an
				// override of that getter is not involved. TransferLocalRef lets the wrapper take
				// the local reference the field read returns and release it, and a null field
				// gives null.
				return GetObject<global::Java.Lang.Boolean> (_members.InstanceFields.GetObjectValue ("touchIdTag.Ljava/lang/Boolean;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// ToLocalJniHandle makes a new local reference to the value. The finally block
				// deletes it whether or not the field write throws.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("touchIdTag.Ljava/lang/Boolean;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// A single member table per class, keyed by the JNI class name. Every lookup in this class
		/// goes through it, so the name must match the Java class exactly or each call fails when
		/// it resolves IDs.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/implementation/services/model/SearchActivityDetailsRequest1", typeof (SearchActivityDetailsRequest1));

		/// <summary>
		/// Used to wrap a Java object that already exists; transfer says whether this wrapper takes
		/// ownership of javaReference.
		/// </summary>
		protected SearchActivityDetailsRequest1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe SearchActivityDetailsRequest1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the base already bound this wrapper to a Java object, and
			// creating another would leave two Java instances for one wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing the runtime type lets a managed subclass get its own Java class instead
				// of this one. SetHandle binds the new reference before FinishCreateInstance runs
				// the Java no-argument constructor, so callbacks made during that constructor find
				// this wrapper.
				JniObjectReference native__this = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (native__this.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed getter callback. The handler named in the
		/// Register attribute creates it on first request and returns the same delegate afterwards.
		/// </summary>
		static Delegate cb_getOperationPlayerCode;
#pragma warning disable 0169
		static Delegate GetGetOperationPlayerCodeHandler ()
		{
			if (cb_getOperationPlayerCode == null)
				cb_getOperationPlayerCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOperationPlayerCode);
			return cb_getOperationPlayerCode;
		}

		/// <summary>
		/// Runs when Java dispatches getOperationPlayerCode to managed code. It finds the existing
		/// wrapper without taking the reference, which Java still owns, reads the virtual property
		/// and returns a new local Java string.
		/// </summary>
		static IntPtr n_GetOperationPlayerCode (IntPtr jnienv, IntPtr native__this)
		{
			SearchActivityDetailsRequest1 __this = global::Java.Lang.Object.GetObject<SearchActivityDetailsRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.OperationPlayerCode);
		}
#pragma warning restore 0169

		static Delegate cb_setOperationPlayerCode_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetOperationPlayerCode_Ljava_lang_String_Handler ()
		{
			if (cb_setOperationPlayerCode_Ljava_lang_String_ == null)
				cb_setOperationPlayerCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOperationPlayerCode_Ljava_lang_String_);
			return cb_setOperationPlayerCode_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the incoming Java string without taking ownership of it and stores it through
		/// the virtual setter, so a managed override gets the value.
		/// </summary>
		static void n_SetOperationPlayerCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			SearchActivityDetailsRequest1 __this = global::Java.Lang.Object.GetObject<SearchActivityDetailsRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OperationPlayerCode = p0;
		}
#pragma warning restore 0169

		public virtual unsafe string OperationPlayerCode {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SearchActivityDetailsRequest1']/method[@name='getOperationPlayerCode' and count(parameter)=0]"
			[Register ("getOperationPlayerCode", "()Ljava/lang/String;", "GetGetOperationPlayerCodeHandler")]
			get {
				try {
					// Calls the Java getter virtually; TransferLocalRef frees the returned local
					// reference once it is turned into a managed string.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getOperationPlayerCode.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SearchActivityDetailsRequest1']/method[@name='setOperationPlayerCode' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setOperationPlayerCode", "(Ljava/lang/String;)V", "GetSetOperationPlayerCode_Ljava_lang_String_Handler")]
			set {
				// NewString makes a local Java string that must be freed after the call. The
				// finally block deletes it even when the Java setter throws.
				IntPtr native_value = JNIEnv.NewString (value);
				// A single stack slot holds the one argument and lives only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setOperationPlayerCode.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getPin;
#pragma warning disable 0169
		static Delegate GetGetPinHandler ()
		{
			if (cb_getPin == null)
				cb_getPin = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPin);
			return cb_getPin;
		}

		/// <summary>
		/// Same path as the operation player code getter callback, for the PIN.
		/// </summary>
		static IntPtr n_GetPin (IntPtr jnienv, IntPtr native__this)
		{
			SearchActivityDetailsRequest1 __this = global::Java.Lang.Object.GetObject<SearchActivityDetailsRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
		/// Same path as the operation player code setter callback: the string is converted without
		/// ownership, then the virtual Pin setter is called.
		/// </summary>
		static void n_SetPin_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			SearchActivityDetailsRequest1 __this = global::Java.Lang.Object.GetObject<SearchActivityDetailsRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Pin = p0;
		}
#pragma warning restore 0169

		public virtual unsafe string Pin {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SearchActivityDetailsRequest1']/method[@name='getPin' and count(parameter)=0]"
			[Register ("getPin", "()Ljava/lang/String;", "GetGetPinHandler")]
			get {
				try {
					// The local reference from getPin is released once it has been turned into a
					// managed string.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPin.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SearchActivityDetailsRequest1']/method[@name='setPin' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setPin", "(Ljava/lang/String;)V", "GetSetPin_Ljava_lang_String_Handler")]
			set {
				// The local string made here is deleted in the finally block after setPin returns
				// or throws.
				IntPtr native_value = JNIEnv.NewString (value);
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setPin.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_isTouchIdTag;
#pragma warning disable 0169
		static Delegate GetIsTouchIdTagHandler ()
		{
			if (cb_isTouchIdTag == null)
				cb_isTouchIdTag = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_IsTouchIdTag);
			return cb_isTouchIdTag;
		}

		static IntPtr n_IsTouchIdTag (IntPtr jnienv, IntPtr native__this)
		{
			SearchActivityDetailsRequest1 __this = global::Java.Lang.Object.GetObject<SearchActivityDetailsRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java method returns a boxed Boolean object, not a primitive, so the result goes
			// back to Java as a new local object reference.
			return JNIEnv.ToLocalJniHandle (__this.IsTouchIdTag ());
		}
#pragma warning restore 0169

		static Delegate cb_setTouchIdTag_Ljava_lang_Boolean_;
#pragma warning disable 0169
		static Delegate GetSetTouchIdTag_Ljava_lang_Boolean_Handler ()
		{
			if (cb_setTouchIdTag_Ljava_lang_Boolean_ == null)
				cb_setTouchIdTag_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTouchIdTag_Ljava_lang_Boolean_);
			return cb_setTouchIdTag_Ljava_lang_Boolean_;
		}

		static void n_SetTouchIdTag_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			SearchActivityDetailsRequest1 __this = global::Java.Lang.Object.GetObject<SearchActivityDetailsRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is a boxed java.lang.Boolean and may be null; GetObject gives null for
			// a zero handle, and the setter receives that as it is.
			global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetTouchIdTag (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SearchActivityDetailsRequest1']/method[@name='isTouchIdTag' and count(parameter)=0]"
		[Register ("isTouchIdTag", "()Ljava/lang/Boolean;", "GetIsTouchIdTagHandler")]
		public virtual unsafe global::Java.Lang.Boolean IsTouchIdTag ()
		{
			try {
				// Unlike the TouchIdTag property, this calls the Java isTouchIdTag method, so
				// Java-side overrides apply.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (_members.InstanceMethods.InvokeVirtualObjectMethod ("isTouchIdTag.()Ljava/lang/Boolean;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='SearchActivityDetailsRequest1']/method[@name='setTouchIdTag' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
		[Register ("setTouchIdTag", "(Ljava/lang/Boolean;)V", "GetSetTouchIdTag_Ljava_lang_Boolean_Handler")]
		public virtual unsafe void SetTouchIdTag (global::Java.Lang.Boolean p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Null goes to Java as a zero handle. Otherwise the existing handle of p0 is passed,
			// with no new local reference to delete.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setTouchIdTag.(Ljava/lang/Boolean;)V", this, __args);
			} finally {
				// Keeps p0 reachable until the Java call returns, so its handle is not released
				// while Java may still be using it.
				global::System.GC.KeepAlive (p0);
			}
		}

	}
}
