/*
 * Binds two Java model classes. `ValidationData1` is an object whose properties are read and
 * written through Java getters and setters. `ValidationType1` is a Java enum whose constants,
 * lookup methods and value list are all fetched from the Java side. Every property access crosses
 * JNI through the class's `_members` table using a "name.signature" ID. For `ValidationData1`,
 * static `n_` callbacks with lazily cached delegates let Java reach managed overrides of the
 * getters and setters. Object results are wrapped, or looked up, as managed peers, and each local
 * reference is handed over with `TransferLocalRef` or released in `finally`.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Android.Util;
using Java.Interop;


namespace Lorderio.Hcesdk.Implementlib.Services.Model {

	/// <summary>
	/// Binding to an existing Java class; no Java wrapper is generated for it.
	/// </summary>
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/services/model/ValidationData1", DoNotGenerateAcw=true)]
	public class ValidationData1 : global::Java.Lang.Object {


		/// <summary>
		/// Every get and set goes to the Java object, so the value is never cached on the managed
		/// side.
		/// </summary>
		public virtual unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.AnyValueBetweenData1 AnyValueBetween {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='ValidationData1']/method[@name='getAnyValueBetween' and count(parameter)=0]"
			[Register ("getAnyValueBetween", "()Lsibs/hcesdk/implementlib/services/model/AnyValueBetweenData1;", "GetGetAnyValueBetweenHandler")]
			get {
				// The ID has the form "name.signature". Here `()` means no arguments, and the
				// `L...;` part names the Java class returned.
				const string __id = "getAnyValueBetween.()Lsibs/hcesdk/implementlib/services/model/AnyValueBetweenData1;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// A zero handle, meaning Java returned null, gives null. Otherwise the managed
					// peer for the returned object is obtained and takes over the local reference.
					return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.AnyValueBetweenData1> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setAnyValueBetween", "(Lsibs/hcesdk/implementlib/services/model/AnyValueBetweenData1;)V", "GetSetAnyValueBetween_Lsibs_hcesdk_implementlib_services_model_AnyValueBetweenData1_Handler")]
			set {
				const string __id = "setAnyValueBetween.(Lsibs/hcesdk/implementlib/services/model/AnyValueBetweenData1;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent as a zero handle, so Java receives null and the field
					// is cleared rather than left unchanged.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps `value`'s Java peer alive until the setter call has returned.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Lazily built delegate for Java calls into the `AnyValueBetween` getter.
		/// </summary>
		static Delegate cb_getAnyValueBetween;
#pragma warning disable 0169
		static Delegate GetGetAnyValueBetweenHandler ()
		{
			if (cb_getAnyValueBetween == null)
				cb_getAnyValueBetween = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAnyValueBetween);
			return cb_getAnyValueBetween;
		}

		/// <summary>
		/// Runs when Java calls the getter on an object whose managed type overrides
		/// `AnyValueBetween`. The managed result goes back as a new local reference, and null goes
		/// back as zero.
		/// </summary>
		static IntPtr n_GetAnyValueBetween (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.ValidationData1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.ValidationData1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AnyValueBetween);
		}
#pragma warning restore 0169

		static Delegate cb_setAnyValueBetween_Lsibs_hcesdk_implementlib_services_model_AnyValueBetweenData1_;
#pragma warning disable 0169
		static Delegate GetSetAnyValueBetween_Lsibs_hcesdk_implementlib_services_model_AnyValueBetweenData1_Handler ()
		{
			if (cb_setAnyValueBetween_Lsibs_hcesdk_implementlib_services_model_AnyValueBetweenData1_ == null)
				cb_setAnyValueBetween_Lsibs_hcesdk_implementlib_services_model_AnyValueBetweenData1_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAnyValueBetween_Lsibs_hcesdk_implementlib_services_model_AnyValueBetweenData1_);
			return cb_setAnyValueBetween_Lsibs_hcesdk_implementlib_services_model_AnyValueBetweenData1_;
		}

		/// <summary>
		/// Java-to-managed setter callback. The incoming reference stays owned by Java
		/// (`DoNotTransfer`), and a null argument arrives as a null `p0`.
		/// </summary>
		static void n_SetAnyValueBetween_Lsibs_hcesdk_implementlib_services_model_AnyValueBetweenData1_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.ValidationData1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.ValidationData1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Lorderio.Hcesdk.Implementlib.Services.Model.AnyValueBetweenData1 p0 = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.AnyValueBetweenData1> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AnyValueBetween = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only in this binding: only the Java getter is bound, so changes have to go through
		/// the returned list itself.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<string> PossibleValues {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='ValidationData1']/method[@name='getPossibleValues' and count(parameter)=0]"
			[Register ("getPossibleValues", "()Ljava/util/List;", "GetGetPossibleValuesHandler")]
			get {
				// `()Ljava/util/List;` means no arguments and a `java.util.List` result. The
				// element type is not in the signature; `string` is assumed by this binding.
				const string __id = "getPossibleValues.()Ljava/util/List;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// `JavaList` wraps the returned Java list rather than copying it, so reads and
					// writes through the `IList` go to the Java list.
					return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Lazily built delegate for Java calls into the `PossibleValues` getter.
		/// </summary>
		static Delegate cb_getPossibleValues;
#pragma warning disable 0169
		static Delegate GetGetPossibleValuesHandler ()
		{
			if (cb_getPossibleValues == null)
				cb_getPossibleValues = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPossibleValues);
			return cb_getPossibleValues;
		}

		static IntPtr n_GetPossibleValues (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.ValidationData1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.ValidationData1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed list returned by an override into a Java list reference for the
			// caller.
			return Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.PossibleValues);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same read/write pattern as `AnyValueBetween`: each access goes to Java, and setting null
		/// clears the Java field.
		/// </summary>
		public virtual unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.ValidationType1 ValidationType {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='ValidationData1']/method[@name='getValidationType' and count(parameter)=0]"
			[Register ("getValidationType", "()Lsibs/hcesdk/implementlib/services/model/ValidationType1;", "GetGetValidationTypeHandler")]
			get {
				const string __id = "getValidationType.()Lsibs/hcesdk/implementlib/services/model/ValidationType1;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.ValidationType1> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// The setter is registered with its own handler name, so a managed override of the
			// setter can also be reached from Java.
			[Register ("setValidationType", "(Lsibs/hcesdk/implementlib/services/model/ValidationType1;)V", "GetSetValidationType_Lsibs_hcesdk_implementlib_services_model_ValidationType1_Handler")]
			set {
				const string __id = "setValidationType.(Lsibs/hcesdk/implementlib/services/model/ValidationType1;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is passed as a zero handle.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		static Delegate cb_getValidationType;
#pragma warning disable 0169
		static Delegate GetGetValidationTypeHandler ()
		{
			if (cb_getValidationType == null)
				cb_getValidationType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetValidationType);
			return cb_getValidationType;
		}

		static IntPtr n_GetValidationType (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.ValidationData1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.ValidationData1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ValidationType);
		}
#pragma warning restore 0169

		/// <summary>
		/// Lazily built delegate for Java calls into the `ValidationType` setter.
		/// </summary>
		static Delegate cb_setValidationType_Lsibs_hcesdk_implementlib_services_model_ValidationType1_;
#pragma warning disable 0169
		static Delegate GetSetValidationType_Lsibs_hcesdk_implementlib_services_model_ValidationType1_Handler ()
		{
			if (cb_setValidationType_Lsibs_hcesdk_implementlib_services_model_ValidationType1_ == null)
				cb_setValidationType_Lsibs_hcesdk_implementlib_services_model_ValidationType1_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetValidationType_Lsibs_hcesdk_implementlib_services_model_ValidationType1_);
			return cb_setValidationType_Lsibs_hcesdk_implementlib_services_model_ValidationType1_;
		}

		/// <summary>
		/// Java-to-managed setter callback. The argument is wrapped without taking ownership of
		/// Java's reference.
		/// </summary>
		static void n_SetValidationType_Lsibs_hcesdk_implementlib_services_model_ValidationType1_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.ValidationData1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.ValidationData1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Lorderio.Hcesdk.Implementlib.Services.Model.ValidationType1 p0 = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.ValidationType1> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ValidationType = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Handle of the bound Java class, taken from `_members`.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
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
		/// Wraps an already existing Java object, with ownership of the reference decided by
		/// `transfer`.
		/// </summary>
		protected ValidationData1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Per-class lookup table for this binding. All the IDs above resolve against the Java
		/// class named here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/ValidationData1", typeof (ValidationData1));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='ValidationData1']/constructor[@name='ValidationData1' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ValidationData1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle already exists, so only one Java object is made per
			// wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Allocates the Java object for the runtime type, binds it to this wrapper, then
				// runs the no-argument Java constructor.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}

	/// <summary>
	/// Proxy for a Java enum: instances come only from the Java side, through the static constant
	/// getters, `FromValue`, `ValueOf` or `Values`, because the only constructor is `internal`.
	/// </summary>
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/services/model/ValidationType1", DoNotGenerateAcw=true)]
	public sealed class ValidationType1 : global::Java.Lang.Enum {


		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='ValidationType1']/field[@name='ANYVALIDVALUE']"
		[Register ("ANYVALIDVALUE")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.ValidationType1 Anyvalidvalue {
			get {
				// A static field ID pairs the Java field name with its type. Each getter reads the
				// Java static field anew on every access.
				const string __id = "ANYVALIDVALUE.Lsibs/hcesdk/implementlib/services/model/ValidationType1;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// Wraps the returned constant and takes ownership of the local reference.
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.ValidationType1> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='ValidationType1']/field[@name='ANYVALIDVALUE_DATE_YYMMDD']"
		[Register ("ANYVALIDVALUE_DATE_YYMMDD")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.ValidationType1 AnyvalidvalueDateYymmdd {
			get {
				const string __id = "ANYVALIDVALUE_DATE_YYMMDD.Lsibs/hcesdk/implementlib/services/model/ValidationType1;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.ValidationType1> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='ValidationType1']/field[@name='ANYVALIDVALUE_HOUR_HHMMSS']"
		[Register ("ANYVALIDVALUE_HOUR_HHMMSS")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.ValidationType1 AnyvalidvalueHourHhmmss {
			get {
				const string __id = "ANYVALIDVALUE_HOUR_HHMMSS.Lsibs/hcesdk/implementlib/services/model/ValidationType1;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.ValidationType1> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='ValidationType1']/field[@name='ANYVALUE']"
		[Register ("ANYVALUE")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.ValidationType1 Anyvalue {
			get {
				const string __id = "ANYVALUE.Lsibs/hcesdk/implementlib/services/model/ValidationType1;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.ValidationType1> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='ValidationType1']/field[@name='ANYVALUEBETWEEN']"
		[Register ("ANYVALUEBETWEEN")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.ValidationType1 Anyvaluebetween {
			get {
				const string __id = "ANYVALUEBETWEEN.Lsibs/hcesdk/implementlib/services/model/ValidationType1;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.ValidationType1> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='ValidationType1']/field[@name='EXACTMATCH']"
		[Register ("EXACTMATCH")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.ValidationType1 Exactmatch {
			get {
				const string __id = "EXACTMATCH.Lsibs/hcesdk/implementlib/services/model/ValidationType1;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.ValidationType1> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='ValidationType1']/field[@name='POSSIBLEVALUES']"
		[Register ("POSSIBLEVALUES")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.ValidationType1 Possiblevalues {
			get {
				const string __id = "POSSIBLEVALUES.Lsibs/hcesdk/implementlib/services/model/ValidationType1;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.ValidationType1> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='ValidationType1']/field[@name='SEEDETAILSBELOW']"
		[Register ("SEEDETAILSBELOW")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.ValidationType1 Seedetailsbelow {
			get {
				const string __id = "SEEDETAILSBELOW.Lsibs/hcesdk/implementlib/services/model/ValidationType1;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.ValidationType1> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='ValidationType1']/method[@name='fromValue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("fromValue", "(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/ValidationType1;", "")]
		public static unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.ValidationType1 FromValue (string p0)
		{
			// Creates a Java string from `p0` for the duration of the call; it is released in
			// `finally`.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Static invocation, so no instance is involved.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromValue.(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/ValidationType1;", __args);
				// A null Java result becomes null here.
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.ValidationType1> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the temporary Java string whether the call returns or throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='ValidationType1']/method[@name='value' and count(parameter)=0]"
		[Register ("value", "()Ljava/lang/String;", "")]
		public unsafe string Value ()
		{
			try {
				// Nonvirtual call to this enum's own `value` method. `GetString` converts the Java
				// string and releases the local reference.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("value.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='ValidationType1']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/ValidationType1;", "")]
		public static unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.ValidationType1 ValueOf (string p0)
		{
			// `valueOf` is the standard Java enum lookup by constant name. A name with no matching
			// constant makes Java throw, and that exception surfaces in managed code.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Same marshaling as in `FromValue`: a temporary Java string, a static call, and
				// release in `finally`.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/ValidationType1;", __args);
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.ValidationType1> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='ValidationType1']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lsibs/hcesdk/implementlib/services/model/ValidationType1;", "")]
		public static unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.ValidationType1[] Values ()
		{
			try {
				// Java's `values()` returns a new array on each call, listing every constant in
				// declaration order.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lsibs/hcesdk/implementlib/services/model/ValidationType1;", null);
				// Each element of the Java array is converted to a managed wrapper in a new
				// managed array, so changing the managed array does not affect the Java enum.
				return (global::Lorderio.Hcesdk.Implementlib.Services.Model.ValidationType1[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Lorderio.Hcesdk.Implementlib.Services.Model.ValidationType1));
			} finally {
			}
		}

		/// <summary>
		/// Handle of the bound Java enum class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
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
		/// `internal`, so only the binding runtime wraps Java enum constants; managed code cannot
		/// create new constants.
		/// </summary>
		internal ValidationType1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Lookup table shared by every constant, lookup and method of this enum binding.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/ValidationType1", typeof (ValidationType1));

	}
}
