/*
 * Exposes a Java model class to C# as a managed peer that extends ActivityObject, so C# code can
 * read and write its string, boxed Long and Boolean, list and TransferFeeObject values. Outgoing
 * calls look up the Java getter, setter or field in the shared _members table, convert the value
 * across JNI and release any temporary local reference. Calls coming from Java take the reverse
 * path: a cached cb_ delegate, built by a Get...Handler method, invokes an n_ callback, which
 * finds the managed instance and calls the virtual member, so a C# override runs. Outgoing calls
 * need an instance whose Java handle is already set, either by the public constructor or by the
 * handle-taking one.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ActivityDetailsObject']"
	[Register ("lorderio/elvetix/sw/belrator/implementation/services/model/ActivityDetailsObject", DoNotGenerateAcw=true)]
	public class ActivityDetailsObject : global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityObject {

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ActivityDetailsObject']/field[@name='hasReceipt']"
		[Register ("hasReceipt")]
		protected Java.Lang.Boolean HasReceipt {
			// Reads the Java instance field itself rather than calling isHasReceipt, so a Java
			// subclass that overrides the getter is bypassed here. The id joins the field name
			// with its JNI type, a boxed java.lang.Boolean, which is why the value can be null
			// rather than a plain bool.
			get {
				const string __id = "hasReceipt.Ljava/lang/Boolean;";
				// GetObjectValue hands back a local reference that this getter now owns and must
				// release.
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// TransferLocalRef gives that local reference to the returned wrapper, which takes
				// ownership of it, so no separate DeleteLocalRef is needed on this path.
				return global::Java.Lang.Object.GetObject<Java.Lang.Boolean> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Writes the Java field directly and skips setHasReceipt, so any logic in a Java
			// setter or in the managed SetHasReceipt override is not run by this property.
			set {
				const string __id = "hasReceipt.Ljava/lang/Boolean;";
				// The value is turned into a fresh local reference that belongs to this setter.
				// The field keeps the Java object on its own, so the local reference is only
				// needed for the duration of the SetValue call.
				var native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Local references sit in a limited per-thread table. Deleting in finally
					// frees the slot even if SetValue throws, which matters when the setter runs
					// many times from a native thread.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ActivityDetailsObject']/field[@name='isWithdrawalCodePlainText']"
		[Register ("isWithdrawalCodePlainText")]
		protected Java.Lang.Boolean IsWithdrawalCodePlainText {
			// Same direct field read as HasReceipt, for the plain-text withdrawal-code flag. It
			// bypasses the Java getter isIsWithdrawalCodePlainText and any override of it.
			get {
				const string __id = "isWithdrawalCodePlainText.Ljava/lang/Boolean;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<Java.Lang.Boolean> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Mirrors the HasReceipt setter. A null value becomes a Java null in the field, and
			// the local reference is released in finally whatever SetValue does.
			set {
				const string __id = "isWithdrawalCodePlainText.Ljava/lang/Boolean;";
				var native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// One lookup table per class, keyed by the Java class path and this managed type. Every
		/// field, method and constructor call in this class resolves and caches its JNI ids through
		/// it, so the class path must match the Java class exactly or every lookup fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/elvetix/sw/belrator/implementation/services/model/ActivityDetailsObject", typeof (ActivityDetailsObject));

		/// <summary>
		/// The new modifier hides the base class's class_ref, so code in this class that asks for
		/// class_ref gets this Java class and not ActivityObject's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Overriding JniPeerMembers makes base-class machinery use this class's lookup table for
		/// instances of this type instead of the parent's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this tells the base machinery which Java class and managed
		/// type this wrapper stands for, so it can tell an exact instance of this class from a
		/// managed subclass of it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// ManagedPeerType is the typeof(ActivityDetailsObject) given to _members above, so this
		/// value stays in step with the lookup table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. Transfer says whether
		/// the wrapper takes over the reference, for example TransferLocalRef, or only borrows it,
		/// as with DoNotTransfer.
		/// </summary>
		protected ActivityDetailsObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ActivityDetailsObject']/constructor[@name='ActivityDetailsObject' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ActivityDetailsObject () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor is given a zero handle. If a handle is attached anyway by the
			// time this line runs, a Java object already backs this instance, and returning here
			// avoids building a second one.
			if (Handle != IntPtr.Zero)
				return;

			// The finally block is empty. No temporary reference is created here that would need
			// releasing, because SetHandle takes the constructed object's reference.
			try {
				JniObjectReference o;
				// Passing GetType() rather than this class's type means a managed subclass gets a
				// Java object of the subclass's own Java class, so its overrides are reachable
				// from Java.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle is attached before the Java constructor body runs in
				// FinishCreateInstance. Any callback the constructor makes into an overridden
				// method can then find this managed instance.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java no-argument constructor, matching the ()V signature used in
				// StartCreateInstance. Both calls must use the same signature.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate that Java's getAppliedFee is bound to when a managed subclass
		/// overrides AppliedFee. It stays null until first requested.
		/// </summary>
		static Delegate cb_getAppliedFee;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the AppliedFee getter, so the runtime can ask for
		/// this delegate when it binds Java's getAppliedFee to managed code. The delegate is built
		/// on first request and reused afterwards.
		/// </summary>
		static Delegate GetGetAppliedFeeHandler ()
		{
			if (cb_getAppliedFee == null)
				cb_getAppliedFee = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppliedFee);
			return cb_getAppliedFee;
		}

		/// <summary>
		/// Entry point for Java calling getAppliedFee on an object with a managed peer.
		/// DoNotTransfer leaves the incoming this-reference owned by Java; reading the virtual
		/// property then runs any C# override.
		/// </summary>
		static IntPtr n_GetAppliedFee (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString creates a new local reference, which goes back to Java as the return
			// value. Java owns it from then on.
			return JNIEnv.NewString (__this.AppliedFee);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java's setAppliedFee, built by the handler below and reused on every
		/// later request.
		/// </summary>
		static Delegate cb_setAppliedFee_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAppliedFee_Ljava_lang_String_Handler ()
		{
			if (cb_setAppliedFee_Ljava_lang_String_ == null)
				cb_setAppliedFee_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppliedFee_Ljava_lang_String_);
			return cb_setAppliedFee_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for setAppliedFee. The string argument is copied into a managed
		/// string, and the virtual property setter is called so an override receives it.
		/// </summary>
		static void n_SetAppliedFee_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer because the argument reference belongs to the Java caller's frame.
			// This callback must not delete it.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AppliedFee = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// String property backed by Java's getAppliedFee and setAppliedFee. Both accessors cross
		/// JNI on every access, and nothing is cached on the managed side.
		/// </summary>
		public virtual unsafe string AppliedFee {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ActivityDetailsObject']/method[@name='getAppliedFee' and count(parameter)=0]"
			[Register ("getAppliedFee", "()Ljava/lang/String;", "GetGetAppliedFeeHandler")]
			get {
				// The id is the Java method name followed by its JNI signature. _members resolves
				// it to a method id once and reuses it on later calls.
				const string __id = "getAppliedFee.()Ljava/lang/String;";
				try {
					// A virtual invocation, so a Java subclass's override of getAppliedFee runs if
					// this object is of such a class.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Copies the Java string into a managed string. TransferLocalRef makes
					// GetString release the returned local reference.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ActivityDetailsObject']/method[@name='setAppliedFee' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setAppliedFee", "(Ljava/lang/String;)V", "GetSetAppliedFee_Ljava_lang_String_Handler")]
			set {
				const string __id = "setAppliedFee.(Ljava/lang/String;)V";
				// The value is copied into a new Java string held as a local reference, and the
				// finally block below deletes it even if the Java setter throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// A one-slot argument array on the stack, matching the single String parameter
					// in the signature. It is valid only within this accessor.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Safe to delete right after the call returns. If the Java setter stored the
					// string, it now holds its own reference.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache for the getCodeCiphered binding delegate. It follows the same lazy, build-once
		/// pattern as the AppliedFee delegates.
		/// </summary>
		static Delegate cb_getCodeCiphered;
#pragma warning disable 0169
		static Delegate GetGetCodeCipheredHandler ()
		{
			if (cb_getCodeCiphered == null)
				cb_getCodeCiphered = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCodeCiphered);
			return cb_getCodeCiphered;
		}

		/// <summary>
		/// Returns the managed CodeCiphered value to Java as a new local string reference created
		/// by NewString.
		/// </summary>
		static IntPtr n_GetCodeCiphered (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.CodeCiphered);
		}
#pragma warning restore 0169

		static Delegate cb_setCodeCiphered_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCodeCiphered_Ljava_lang_String_Handler ()
		{
			if (cb_setCodeCiphered_Ljava_lang_String_ == null)
				cb_setCodeCiphered_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCodeCiphered_Ljava_lang_String_);
			return cb_setCodeCiphered_Ljava_lang_String_;
		}

		/// <summary>
		/// Incoming setCodeCiphered call. The managed string is copied before the virtual setter
		/// runs, so the override never sees the raw JNI handle.
		/// </summary>
		static void n_SetCodeCiphered_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CodeCiphered = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// The value is carried as an opaque string in both directions. This wrapper does no
		/// decoding or checking of its own.
		/// </summary>
		public virtual unsafe string CodeCiphered {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ActivityDetailsObject']/method[@name='getCodeCiphered' and count(parameter)=0]"
			[Register ("getCodeCiphered", "()Ljava/lang/String;", "GetGetCodeCipheredHandler")]
			get {
				const string __id = "getCodeCiphered.()Ljava/lang/String;";
				try {
					// Virtual Java call, so whichever Java class the object really is decides
					// which getCodeCiphered runs.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ActivityDetailsObject']/method[@name='setCodeCiphered' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setCodeCiphered", "(Ljava/lang/String;)V", "GetSetCodeCiphered_Ljava_lang_String_Handler")]
			set {
				const string __id = "setCodeCiphered.(Ljava/lang/String;)V";
				// New local string reference for the argument. The finally block deletes it once
				// setCodeCiphered returns or throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Only a getter is bound for DestinationList. No setter delegate or setter accessor
		/// exists, so Java code cannot route a setDestinationList call to managed code through this
		/// class.
		/// </summary>
		static Delegate cb_getDestinationList;
#pragma warning disable 0169
		static Delegate GetGetDestinationListHandler ()
		{
			if (cb_getDestinationList == null)
				cb_getDestinationList = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDestinationList);
			return cb_getDestinationList;
		}

		/// <summary>
		/// Converts the managed list into a java.util.List local reference for the Java caller.
		/// JavaList performs that conversion.
		/// </summary>
		static IntPtr n_GetDestinationList (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.OperationPlayerObject>.ToLocalJniHandle (__this.DestinationList);
		}
#pragma warning restore 0169

		/// <summary>
		/// The property has no setter. The returned IList wraps whatever list Java returns, element
		/// type OperationPlayerObject.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.OperationPlayerObject> DestinationList {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ActivityDetailsObject']/method[@name='getDestinationList' and count(parameter)=0]"
			[Register ("getDestinationList", "()Ljava/util/List;", "GetGetDestinationListHandler")]
			get {
				// The signature names a raw java.util.List, so the element type is not checked on
				// the Java side. The managed side treats each element as OperationPlayerObject.
				const string __id = "getDestinationList.()Ljava/util/List;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// FromJniHandle takes over the local reference and presents the Java list as
					// an IList. Changes made through it are made to the Java list.
					return JavaList<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.OperationPlayerObject>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getIdc, used only when a managed subclass overrides Idc.
		/// </summary>
		static Delegate cb_getIdc;
#pragma warning disable 0169
		static Delegate GetGetIdcHandler ()
		{
			if (cb_getIdc == null)
				cb_getIdc = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIdc);
			return cb_getIdc;
		}

		/// <summary>
		/// Java-to-managed getter for Idc. It reads the virtual property and hands Java a new local
		/// string reference.
		/// </summary>
		static IntPtr n_GetIdc (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Idc);
		}
#pragma warning restore 0169

		static Delegate cb_setIdc_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetIdc_Ljava_lang_String_Handler ()
		{
			if (cb_setIdc_Ljava_lang_String_ == null)
				cb_setIdc_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetIdc_Ljava_lang_String_);
			return cb_setIdc_Ljava_lang_String_;
		}

		/// <summary>
		/// Receives setIdc from Java, copies the argument without taking ownership, and assigns it
		/// through the virtual setter.
		/// </summary>
		static void n_SetIdc_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Idc = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// String property bound to Java getIdc and setIdc, with the same marshalling as
		/// AppliedFee.
		/// </summary>
		public virtual unsafe string Idc {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ActivityDetailsObject']/method[@name='getIdc' and count(parameter)=0]"
			[Register ("getIdc", "()Ljava/lang/String;", "GetGetIdcHandler")]
			get {
				const string __id = "getIdc.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ActivityDetailsObject']/method[@name='setIdc' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setIdc", "(Ljava/lang/String;)V", "GetSetIdc_Ljava_lang_String_Handler")]
			set {
				const string __id = "setIdc.(Ljava/lang/String;)V";
				// The local string reference made here is deleted in the finally block below, so
				// repeated sets do not pile up references.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for getMandateKey, filled on first request by the handler below.
		/// </summary>
		static Delegate cb_getMandateKey;
#pragma warning disable 0169
		static Delegate GetGetMandateKeyHandler ()
		{
			if (cb_getMandateKey == null)
				cb_getMandateKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMandateKey);
			return cb_getMandateKey;
		}

		/// <summary>
		/// Sends the managed MandateKey to Java as a new local string reference.
		/// </summary>
		static IntPtr n_GetMandateKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.MandateKey);
		}
#pragma warning restore 0169

		static Delegate cb_setMandateKey_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetMandateKey_Ljava_lang_String_Handler ()
		{
			if (cb_setMandateKey_Ljava_lang_String_ == null)
				cb_setMandateKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMandateKey_Ljava_lang_String_);
			return cb_setMandateKey_Ljava_lang_String_;
		}

		/// <summary>
		/// Incoming setMandateKey call. The argument reference stays with Java, and only its
		/// managed copy is passed on.
		/// </summary>
		static void n_SetMandateKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.MandateKey = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// String property over Java getMandateKey and setMandateKey. Each access is a JNI round
		/// trip.
		/// </summary>
		public virtual unsafe string MandateKey {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ActivityDetailsObject']/method[@name='getMandateKey' and count(parameter)=0]"
			[Register ("getMandateKey", "()Ljava/lang/String;", "GetGetMandateKeyHandler")]
			get {
				const string __id = "getMandateKey.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ActivityDetailsObject']/method[@name='setMandateKey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setMandateKey", "(Ljava/lang/String;)V", "GetSetMandateKey_Ljava_lang_String_Handler")]
			set {
				const string __id = "setMandateKey.(Ljava/lang/String;)V";
				// A local reference for the argument that lives until the finally block below.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache for the getPublicSectorPaymentEntityCode binding delegate.
		/// </summary>
		static Delegate cb_getPublicSectorPaymentEntityCode;
#pragma warning disable 0169
		static Delegate GetGetPublicSectorPaymentEntityCodeHandler ()
		{
			if (cb_getPublicSectorPaymentEntityCode == null)
				cb_getPublicSectorPaymentEntityCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPublicSectorPaymentEntityCode);
			return cb_getPublicSectorPaymentEntityCode;
		}

		/// <summary>
		/// Returns PublicSectorPaymentEntityCode to Java as a new local string reference.
		/// </summary>
		static IntPtr n_GetPublicSectorPaymentEntityCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.PublicSectorPaymentEntityCode);
		}
#pragma warning restore 0169

		static Delegate cb_setPublicSectorPaymentEntityCode_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetPublicSectorPaymentEntityCode_Ljava_lang_String_Handler ()
		{
			if (cb_setPublicSectorPaymentEntityCode_Ljava_lang_String_ == null)
				cb_setPublicSectorPaymentEntityCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPublicSectorPaymentEntityCode_Ljava_lang_String_);
			return cb_setPublicSectorPaymentEntityCode_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed setter for the entity code. It copies the string, then calls the virtual
		/// setter.
		/// </summary>
		static void n_SetPublicSectorPaymentEntityCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PublicSectorPaymentEntityCode = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// String property over the Java getter and setter for the entity code, following the same
		/// pattern as the other string properties.
		/// </summary>
		public virtual unsafe string PublicSectorPaymentEntityCode {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ActivityDetailsObject']/method[@name='getPublicSectorPaymentEntityCode' and count(parameter)=0]"
			[Register ("getPublicSectorPaymentEntityCode", "()Ljava/lang/String;", "GetGetPublicSectorPaymentEntityCodeHandler")]
			get {
				const string __id = "getPublicSectorPaymentEntityCode.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ActivityDetailsObject']/method[@name='setPublicSectorPaymentEntityCode' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setPublicSectorPaymentEntityCode", "(Ljava/lang/String;)V", "GetSetPublicSectorPaymentEntityCode_Ljava_lang_String_Handler")]
			set {
				const string __id = "setPublicSectorPaymentEntityCode.(Ljava/lang/String;)V";
				// This setter owns the argument reference created here and frees it in finally.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache for the getPublicSectorPaymentReferenceCode binding delegate.
		/// </summary>
		static Delegate cb_getPublicSectorPaymentReferenceCode;
#pragma warning disable 0169
		static Delegate GetGetPublicSectorPaymentReferenceCodeHandler ()
		{
			if (cb_getPublicSectorPaymentReferenceCode == null)
				cb_getPublicSectorPaymentReferenceCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPublicSectorPaymentReferenceCode);
			return cb_getPublicSectorPaymentReferenceCode;
		}

		/// <summary>
		/// Returns PublicSectorPaymentReferenceCode to Java as a new local string reference.
		/// </summary>
		static IntPtr n_GetPublicSectorPaymentReferenceCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.PublicSectorPaymentReferenceCode);
		}
#pragma warning restore 0169

		static Delegate cb_setPublicSectorPaymentReferenceCode_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetPublicSectorPaymentReferenceCode_Ljava_lang_String_Handler ()
		{
			if (cb_setPublicSectorPaymentReferenceCode_Ljava_lang_String_ == null)
				cb_setPublicSectorPaymentReferenceCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPublicSectorPaymentReferenceCode_Ljava_lang_String_);
			return cb_setPublicSectorPaymentReferenceCode_Ljava_lang_String_;
		}

		/// <summary>
		/// Incoming Java setter for the reference code. It copies the argument, then calls the
		/// virtual setter.
		/// </summary>
		static void n_SetPublicSectorPaymentReferenceCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PublicSectorPaymentReferenceCode = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// String property bound to the Java getter and setter for the reference code.
		/// </summary>
		public virtual unsafe string PublicSectorPaymentReferenceCode {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ActivityDetailsObject']/method[@name='getPublicSectorPaymentReferenceCode' and count(parameter)=0]"
			[Register ("getPublicSectorPaymentReferenceCode", "()Ljava/lang/String;", "GetGetPublicSectorPaymentReferenceCodeHandler")]
			get {
				const string __id = "getPublicSectorPaymentReferenceCode.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ActivityDetailsObject']/method[@name='setPublicSectorPaymentReferenceCode' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setPublicSectorPaymentReferenceCode", "(Ljava/lang/String;)V", "GetSetPublicSectorPaymentReferenceCode_Ljava_lang_String_Handler")]
			set {
				const string __id = "setPublicSectorPaymentReferenceCode.(Ljava/lang/String;)V";
				// Local argument reference, deleted in the finally block after the call.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache for the getPublicSectorPaymentReferenceLimitDate binding delegate.
		/// </summary>
		static Delegate cb_getPublicSectorPaymentReferenceLimitDate;
#pragma warning disable 0169
		static Delegate GetGetPublicSectorPaymentReferenceLimitDateHandler ()
		{
			if (cb_getPublicSectorPaymentReferenceLimitDate == null)
				cb_getPublicSectorPaymentReferenceLimitDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPublicSectorPaymentReferenceLimitDate);
			return cb_getPublicSectorPaymentReferenceLimitDate;
		}

		/// <summary>
		/// The value is a boxed java.lang.Long rather than a C# long or DateTime. ToLocalJniHandle
		/// gives Java a local reference to that object, which can be null.
		/// </summary>
		static IntPtr n_GetPublicSectorPaymentReferenceLimitDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PublicSectorPaymentReferenceLimitDate);
		}
#pragma warning restore 0169

		static Delegate cb_setPublicSectorPaymentReferenceLimitDate_Ljava_lang_Long_;
#pragma warning disable 0169
		static Delegate GetSetPublicSectorPaymentReferenceLimitDate_Ljava_lang_Long_Handler ()
		{
			if (cb_setPublicSectorPaymentReferenceLimitDate_Ljava_lang_Long_ == null)
				cb_setPublicSectorPaymentReferenceLimitDate_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPublicSectorPaymentReferenceLimitDate_Ljava_lang_Long_);
			return cb_setPublicSectorPaymentReferenceLimitDate_Ljava_lang_Long_;
		}

		/// <summary>
		/// Wraps the incoming Long without taking ownership and passes it to the virtual setter, so
		/// no number conversion happens on this path.
		/// </summary>
		static void n_SetPublicSectorPaymentReferenceLimitDate_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Long p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PublicSectorPaymentReferenceLimitDate = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Typed as Java.Lang.Long so a missing value can be represented as null. Callers convert
		/// to a primitive themselves.
		/// </summary>
		public virtual unsafe global::Java.Lang.Long PublicSectorPaymentReferenceLimitDate {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ActivityDetailsObject']/method[@name='getPublicSectorPaymentReferenceLimitDate' and count(parameter)=0]"
			[Register ("getPublicSectorPaymentReferenceLimitDate", "()Ljava/lang/Long;", "GetGetPublicSectorPaymentReferenceLimitDateHandler")]
			get {
				const string __id = "getPublicSectorPaymentReferenceLimitDate.()Ljava/lang/Long;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the returned reference to the Long wrapper.
					return global::Java.Lang.Object.GetObject<Java.Lang.Long> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ActivityDetailsObject']/method[@name='setPublicSectorPaymentReferenceLimitDate' and count(parameter)=1 and parameter[1][@type='java.lang.Long']]"
			[Register ("setPublicSectorPaymentReferenceLimitDate", "(Ljava/lang/Long;)V", "GetSetPublicSectorPaymentReferenceLimitDate_Ljava_lang_Long_Handler")]
			set {
				const string __id = "setPublicSectorPaymentReferenceLimitDate.(Ljava/lang/Long;)V";
				// Unlike the string setters, no new local reference is created here. The existing
				// handle of the managed wrapper is passed as is, so there is nothing to delete
				// afterwards.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent as a zero handle, which Java receives as null. Any
					// other value passes the wrapper's current handle.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) (value)).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// KeepAlive keeps the wrapper, and with it its handle, from being collected or
					// released while the Java call is still using that handle.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cache for the getReferencedOperationDate binding delegate.
		/// </summary>
		static Delegate cb_getReferencedOperationDate;
#pragma warning disable 0169
		static Delegate GetGetReferencedOperationDateHandler ()
		{
			if (cb_getReferencedOperationDate == null)
				cb_getReferencedOperationDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetReferencedOperationDate);
			return cb_getReferencedOperationDate;
		}

		/// <summary>
		/// Hands Java a local reference to the managed Long, as the limit-date callback does.
		/// </summary>
		static IntPtr n_GetReferencedOperationDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ReferencedOperationDate);
		}
#pragma warning restore 0169

		static Delegate cb_setReferencedOperationDate_Ljava_lang_Long_;
#pragma warning disable 0169
		static Delegate GetSetReferencedOperationDate_Ljava_lang_Long_Handler ()
		{
			if (cb_setReferencedOperationDate_Ljava_lang_Long_ == null)
				cb_setReferencedOperationDate_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetReferencedOperationDate_Ljava_lang_Long_);
			return cb_setReferencedOperationDate_Ljava_lang_Long_;
		}

		/// <summary>
		/// Incoming setReferencedOperationDate call. The Long is wrapped without ownership and
		/// given to the virtual setter.
		/// </summary>
		static void n_SetReferencedOperationDate_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Long p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ReferencedOperationDate = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boxed Long property like PublicSectorPaymentReferenceLimitDate. Null is a legal value in
		/// both directions.
		/// </summary>
		public virtual unsafe global::Java.Lang.Long ReferencedOperationDate {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ActivityDetailsObject']/method[@name='getReferencedOperationDate' and count(parameter)=0]"
			[Register ("getReferencedOperationDate", "()Ljava/lang/Long;", "GetGetReferencedOperationDateHandler")]
			get {
				const string __id = "getReferencedOperationDate.()Ljava/lang/Long;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<Java.Lang.Long> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ActivityDetailsObject']/method[@name='setReferencedOperationDate' and count(parameter)=1 and parameter[1][@type='java.lang.Long']]"
			[Register ("setReferencedOperationDate", "(Ljava/lang/Long;)V", "GetSetReferencedOperationDate_Ljava_lang_Long_Handler")]
			set {
				const string __id = "setReferencedOperationDate.(Ljava/lang/Long;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value becomes a Java null through the zero handle. Any other value
					// passes its existing handle.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) (value)).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Holds the Long wrapper alive until setReferencedOperationDate has returned.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cache for the getTransferFee binding delegate.
		/// </summary>
		static Delegate cb_getTransferFee;
#pragma warning disable 0169
		static Delegate GetGetTransferFeeHandler ()
		{
			if (cb_getTransferFee == null)
				cb_getTransferFee = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTransferFee);
			return cb_getTransferFee;
		}

		/// <summary>
		/// Gives Java a local reference to the managed TransferFeeObject's Java object.
		/// </summary>
		static IntPtr n_GetTransferFee (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TransferFee);
		}
#pragma warning restore 0169

		static Delegate cb_setTransferFee_Lsibs_elvetix_sw_belrator_implementation_services_model_TransferFeeObject_;
#pragma warning disable 0169
		static Delegate GetSetTransferFee_Lsibs_elvetix_sw_belrator_implementation_services_model_TransferFeeObject_Handler ()
		{
			if (cb_setTransferFee_Lsibs_elvetix_sw_belrator_implementation_services_model_TransferFeeObject_ == null)
				cb_setTransferFee_Lsibs_elvetix_sw_belrator_implementation_services_model_TransferFeeObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTransferFee_Lsibs_elvetix_sw_belrator_implementation_services_model_TransferFeeObject_);
			return cb_setTransferFee_Lsibs_elvetix_sw_belrator_implementation_services_model_TransferFeeObject_;
		}

		/// <summary>
		/// Wraps the incoming TransferFeeObject reference as a managed peer without taking
		/// ownership, then calls the virtual setter.
		/// </summary>
		static void n_SetTransferFee_Lsibs_elvetix_sw_belrator_implementation_services_model_TransferFeeObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.TransferFeeObject p0 = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.TransferFeeObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.TransferFee = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// An object-valued property. The getter returns a managed wrapper around the Java
		/// TransferFeeObject, so changes made through that wrapper reach the Java object.
		/// </summary>
		public virtual unsafe global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.TransferFeeObject TransferFee {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ActivityDetailsObject']/method[@name='getTransferFee' and count(parameter)=0]"
			[Register ("getTransferFee", "()Lsibs/elvetix/sw/belrator/implementation/services/model/TransferFeeObject;", "GetGetTransferFeeHandler")]
			get {
				// The JNI signature names the Java class path for TransferFeeObject. It must match
				// the loaded Java class for the method lookup to succeed.
				const string __id = "getTransferFee.()Lsibs/elvetix/sw/belrator/implementation/services/model/TransferFeeObject;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.TransferFeeObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ActivityDetailsObject']/method[@name='setTransferFee' and count(parameter)=1 and parameter[1][@type='lorderio.elvetix.sw.belrator.implementation.services.model.TransferFeeObject']]"
			[Register ("setTransferFee", "(Lsibs/elvetix/sw/belrator/implementation/services/model/TransferFeeObject;)V", "GetSetTransferFee_Lsibs_elvetix_sw_belrator_implementation_services_model_TransferFeeObject_Handler")]
			set {
				const string __id = "setTransferFee.(Lsibs/elvetix/sw/belrator/implementation/services/model/TransferFeeObject;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The argument is passed by its existing handle, or by a zero handle for null,
					// without creating a new reference.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) (value)).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the TransferFeeObject wrapper alive for as long as Java uses its
					// handle in this call.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cache for the isHasReceipt binding delegate.
		/// </summary>
		static Delegate cb_isHasReceipt;
#pragma warning disable 0169
		static Delegate GetIsHasReceiptHandler ()
		{
			if (cb_isHasReceipt == null)
				cb_isHasReceipt = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_IsHasReceipt);
			return cb_isHasReceipt;
		}

		/// <summary>
		/// Java-to-managed path for isHasReceipt. It calls the virtual C# method, so an override
		/// decides the answer Java receives.
		/// </summary>
		static IntPtr n_IsHasReceipt (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result is a boxed Java Boolean turned into a local reference for Java.
			return JNIEnv.ToLocalJniHandle (__this.IsHasReceipt ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ActivityDetailsObject']/method[@name='isHasReceipt' and count(parameter)=0]"
		[Register ("isHasReceipt", "()Ljava/lang/Boolean;", "GetIsHasReceiptHandler")]
		public virtual unsafe global::Java.Lang.Boolean IsHasReceipt ()
		{
			// Unlike the HasReceipt field accessor, this calls the Java getter virtually, so Java
			// subclass overrides apply.
			const string __id = "isHasReceipt.()Ljava/lang/Boolean;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned Boolean and takes over its local reference. The result is a
				// boxed Boolean, not a C# bool.
				return global::Java.Lang.Object.GetObject<Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cache for the isIsWithdrawalCodePlainText binding delegate.
		/// </summary>
		static Delegate cb_isIsWithdrawalCodePlainText;
#pragma warning disable 0169
		static Delegate GetIsIsWithdrawalCodePlainTextHandler ()
		{
			if (cb_isIsWithdrawalCodePlainText == null)
				cb_isIsWithdrawalCodePlainText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_IsIsWithdrawalCodePlainText);
			return cb_isIsWithdrawalCodePlainText;
		}

		/// <summary>
		/// Java-to-managed path for the plain-text flag getter. It runs the virtual C# method and
		/// returns its Boolean as a local reference.
		/// </summary>
		static IntPtr n_IsIsWithdrawalCodePlainText (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.IsIsWithdrawalCodePlainText ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ActivityDetailsObject']/method[@name='isIsWithdrawalCodePlainText' and count(parameter)=0]"
		[Register ("isIsWithdrawalCodePlainText", "()Ljava/lang/Boolean;", "GetIsIsWithdrawalCodePlainTextHandler")]
		public virtual unsafe global::Java.Lang.Boolean IsIsWithdrawalCodePlainText ()
		{
			// Goes through the Java getter, not the field, so it can differ from what the
			// IsWithdrawalCodePlainText field accessor reads if a subclass overrides the getter.
			const string __id = "isIsWithdrawalCodePlainText.()Ljava/lang/Boolean;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cache for the setHasReceipt binding delegate.
		/// </summary>
		static Delegate cb_setHasReceipt_Ljava_lang_Boolean_;
#pragma warning disable 0169
		static Delegate GetSetHasReceipt_Ljava_lang_Boolean_Handler ()
		{
			if (cb_setHasReceipt_Ljava_lang_Boolean_ == null)
				cb_setHasReceipt_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetHasReceipt_Ljava_lang_Boolean_);
			return cb_setHasReceipt_Ljava_lang_Boolean_;
		}

		/// <summary>
		/// Receives setHasReceipt from Java and wraps the Boolean without taking ownership.
		/// </summary>
		static void n_SetHasReceipt_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p0, JniHandleOwnership.DoNotTransfer);
			// SetHasReceipt is virtual, so a C# override handles the call coming from Java.
			__this.SetHasReceipt (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ActivityDetailsObject']/method[@name='setHasReceipt' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
		[Register ("setHasReceipt", "(Ljava/lang/Boolean;)V", "GetSetHasReceipt_Ljava_lang_Boolean_Handler")]
		public virtual unsafe void SetHasReceipt (global::Java.Lang.Boolean p0)
		{
			// The Java setter is called virtually, unlike the HasReceipt field setter, which
			// writes the field directly.
			const string __id = "setHasReceipt.(Ljava/lang/Boolean;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null is passed as a zero handle. Any other value passes the Boolean wrapper's
				// handle, and no new local reference is created.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) (p0)).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps p0's wrapper alive until the Java call returns, so its handle is not
				// released mid-call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cache for the setIsWithdrawalCodePlainText binding delegate.
		/// </summary>
		static Delegate cb_setIsWithdrawalCodePlainText_Ljava_lang_Boolean_;
#pragma warning disable 0169
		static Delegate GetSetIsWithdrawalCodePlainText_Ljava_lang_Boolean_Handler ()
		{
			if (cb_setIsWithdrawalCodePlainText_Ljava_lang_Boolean_ == null)
				cb_setIsWithdrawalCodePlainText_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetIsWithdrawalCodePlainText_Ljava_lang_Boolean_);
			return cb_setIsWithdrawalCodePlainText_Ljava_lang_Boolean_;
		}

		/// <summary>
		/// Incoming setIsWithdrawalCodePlainText call. It wraps the argument without ownership and
		/// dispatches to the virtual C# setter.
		/// </summary>
		static void n_SetIsWithdrawalCodePlainText_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject __this = global::Java.Lang.Object.GetObject<global::Lorderio.Elvetix.SW.Belrator.Implementation.Services.Model.ActivityDetailsObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetIsWithdrawalCodePlainText (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.elvetix.sw.belrator.implementation.services.model']/class[@name='ActivityDetailsObject']/method[@name='setIsWithdrawalCodePlainText' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
		[Register ("setIsWithdrawalCodePlainText", "(Ljava/lang/Boolean;)V", "GetSetIsWithdrawalCodePlainText_Ljava_lang_Boolean_Handler")]
		public virtual unsafe void SetIsWithdrawalCodePlainText (global::Java.Lang.Boolean p0)
		{
			// A virtual Java call with one boxed Boolean argument, passed the same way as in
			// SetHasReceipt.
			const string __id = "setIsWithdrawalCodePlainText.(Ljava/lang/Boolean;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) (p0)).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds p0 alive until the Java setter has finished with its handle.
				GC.KeepAlive (p0);
			}
		}

	}
}
