/*
 * Exposes a Java step object to managed code as a peer wrapper with three read-write strings
 * (DescriptionStep, Input, Script), a read-write ValidationData1 (Validation) and a read-only list
 * of DetailTestData1 (Detail). When managed code uses a property, the getter or setter calls the
 * matching Java accessor by its "name.signature" id through the shared _members table. It also
 * converts strings, lists and objects across JNI. Calls can also run the other way: each static n_
 * method is a callback that Java reaches through the handler named in the accessor's Register
 * attribute. That callback finds the managed peer for the incoming Java this handle and reads or
 * writes the virtual managed property, so a managed subclass's override is the one that runs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Hcesdk.Implementlib.Services.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='StepTest1']"
	[Register ("lorderio/hcesdk/implementlib/services/model/StepTest1", DoNotGenerateAcw=true)]
	public class StepTest1 : global::Java.Lang.Object {


		/// <summary>
		/// Callback delegates, one per Java accessor; each stays null until its Get...Handler
		/// method first runs and is then reused for every later request.
		/// </summary>
		static System.Delegate cb_getDescriptionStep;
		static System.Delegate cb_setDescriptionStep_Ljava_lang_String_;
		static System.Delegate cb_getDetail;
		static System.Delegate cb_getInput;
		static System.Delegate cb_setInput_Ljava_lang_String_;
		static System.Delegate cb_getScript;
		static System.Delegate cb_setScript_Ljava_lang_String_;
		static System.Delegate cb_getValidation;
		static System.Delegate cb_setValidation_Lsibs_hcesdk_implementlib_services_model_ValidationData1_;

		/// <summary>
		/// Handle of the Java class recorded in _members; ThresholdClass below returns the same
		/// handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base class's member lookups at this class's own table, so inherited JNI calls
		/// resolve against this Java class.
		/// </summary>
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

		/// <summary>
		/// Managed type recorded in _members, paired with the Java class handle that ThresholdClass
		/// returns.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer tells whether this peer takes over the
		/// given reference or leaves it with the caller.
		/// </summary>
		protected StepTest1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		[Register (".ctor", "()V", "")]
		public unsafe StepTest1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the base constructor attached one, for example when
			// Java created the object first and is now building its managed peer; creating another
			// Java instance here would leave that one unbound.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() instead of typeof(StepTest1) lets a managed subclass be
				// created as its own Java type.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle must be bound before FinishCreateInstance runs the Java no-argument
				// constructor on this object; TransferLocalRef gives the local reference to the
				// peer.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Returns the delegate registered for getDescriptionStep, building it on first call;
		/// JNINativeWrapper.CreateDelegate wraps n_GetDescriptionStep so exceptions are handled at
		/// the native boundary.
		/// </summary>
		private static Delegate GetGetDescriptionStepHandler ()
		{
			if (cb_getDescriptionStep == null)
				cb_getDescriptionStep = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDescriptionStep);
			return cb_getDescriptionStep;
		}

		/// <summary>
		/// Java-side entry for getDescriptionStep. DoNotTransfer leaves the incoming this reference
		/// owned by Java. The managed string is returned as a new local reference for Java to
		/// consume.
		/// </summary>
		static IntPtr n_GetDescriptionStep (IntPtr jnienv, IntPtr native__this)
		{
			Lorderio.Hcesdk.Implementlib.Services.Model.StepTest1 __this = global::Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.StepTest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.DescriptionStep);
		}

		private static Delegate GetSetDescriptionStep_Ljava_lang_String_Handler ()
		{
			if (cb_setDescriptionStep_Ljava_lang_String_ == null)
				cb_setDescriptionStep_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDescriptionStep_Ljava_lang_String_);
			return cb_setDescriptionStep_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-side entry for setDescriptionStep: converts the Java string argument to a managed
		/// string and assigns it through the virtual managed setter, leaving ownership of the
		/// argument reference with Java.
		/// </summary>
		static void n_SetDescriptionStep_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Lorderio.Hcesdk.Implementlib.Services.Model.StepTest1 __this = global::Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.StepTest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.DescriptionStep = p0;
		}

		/// <summary>
		/// Backed by the Java getDescriptionStep/setDescriptionStep pair; nothing is held on the
		/// managed side, so every read and write is a JNI call.
		/// </summary>
		public virtual unsafe string DescriptionStep {
			[Register ("getDescriptionStep", "()Ljava/lang/String;", "GetGetDescriptionStepHandler")]
			get {
				const string __id = "getDescriptionStep.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets the conversion release the returned local reference
					// once the string has been read.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setDescriptionStep", "(Ljava/lang/String;)V", "GetSetDescriptionStep_Ljava_lang_String_Handler")]
			set {
				const string __id = "setDescriptionStep.(Ljava/lang/String;)V";
				// The setter makes its own local Java string for the argument; the finally block
				// deletes it even if the Java call throws, so repeated sets do not accumulate
				// local references.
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
		/// Detail has no setter, so this getter handler is its only Java-side callback.
		/// </summary>
		private static Delegate GetGetDetailHandler ()
		{
			if (cb_getDetail == null)
				cb_getDetail = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDetail);
			return cb_getDetail;
		}

		static IntPtr n_GetDetail (IntPtr jnienv, IntPtr native__this)
		{
			Lorderio.Hcesdk.Implementlib.Services.Model.StepTest1 __this = global::Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.StepTest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed list to a Java list and returns it as a local reference that
			// Java takes over.
			return JavaList<Lorderio.Hcesdk.Implementlib.Services.Model.DetailTestData1>.ToLocalJniHandle (__this.Detail);
		}

		/// <summary>
		/// The list is only read as a whole from getDetail; the return type allows null.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<Lorderio.Hcesdk.Implementlib.Services.Model.DetailTestData1>? Detail {
			[Register ("getDetail", "()Ljava/util/List;", "GetGetDetailHandler")]
			get {
				const string __id = "getDetail.()Ljava/util/List;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned Java list as an IList of DetailTestData1 peers and takes
					// over the local reference.
					return JavaList<Lorderio.Hcesdk.Implementlib.Services.Model.DetailTestData1>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		private static Delegate GetGetInputHandler ()
		{
			if (cb_getInput == null)
				cb_getInput = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInput);
			return cb_getInput;
		}

		static IntPtr n_GetInput (IntPtr jnienv, IntPtr native__this)
		{
			Lorderio.Hcesdk.Implementlib.Services.Model.StepTest1 __this = global::Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.StepTest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same conversion as n_GetDescriptionStep, applied to the Input property.
			return JNIEnv.NewString (__this.Input);
		}

		private static Delegate GetSetInput_Ljava_lang_String_Handler ()
		{
			if (cb_setInput_Ljava_lang_String_ == null)
				cb_setInput_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetInput_Ljava_lang_String_);
			return cb_setInput_Ljava_lang_String_;
		}

		static void n_SetInput_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Lorderio.Hcesdk.Implementlib.Services.Model.StepTest1 __this = global::Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.StepTest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Input = p0;
		}

		/// <summary>
		/// Same accessor pattern as DescriptionStep, bound to the Java getInput and setInput
		/// methods.
		/// </summary>
		public virtual unsafe string Input {
			[Register ("getInput", "()Ljava/lang/String;", "GetGetInputHandler")]
			get {
				const string __id = "getInput.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setInput", "(Ljava/lang/String;)V", "GetSetInput_Ljava_lang_String_Handler")]
			set {
				const string __id = "setInput.(Ljava/lang/String;)V";
				// Deleted in the finally block below whether or not the Java call succeeds.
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

		private static Delegate GetGetScriptHandler ()
		{
			if (cb_getScript == null)
				cb_getScript = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetScript);
			return cb_getScript;
		}

		static IntPtr n_GetScript (IntPtr jnienv, IntPtr native__this)
		{
			Lorderio.Hcesdk.Implementlib.Services.Model.StepTest1 __this = global::Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.StepTest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Script);
		}

		private static Delegate GetSetScript_Ljava_lang_String_Handler ()
		{
			if (cb_setScript_Ljava_lang_String_ == null)
				cb_setScript_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetScript_Ljava_lang_String_);
			return cb_setScript_Ljava_lang_String_;
		}

		static void n_SetScript_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Lorderio.Hcesdk.Implementlib.Services.Model.StepTest1 __this = global::Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.StepTest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Script = p0;
		}

		/// <summary>
		/// Same accessor pattern as DescriptionStep, bound to the Java getScript and setScript
		/// methods.
		/// </summary>
		public virtual unsafe string Script {
			[Register ("getScript", "()Ljava/lang/String;", "GetGetScriptHandler")]
			get {
				const string __id = "getScript.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setScript", "(Ljava/lang/String;)V", "GetSetScript_Ljava_lang_String_Handler")]
			set {
				const string __id = "setScript.(Ljava/lang/String;)V";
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

		private static Delegate GetGetValidationHandler ()
		{
			if (cb_getValidation == null)
				cb_getValidation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetValidation);
			return cb_getValidation;
		}

		static IntPtr n_GetValidation (IntPtr jnienv, IntPtr native__this)
		{
			Lorderio.Hcesdk.Implementlib.Services.Model.StepTest1 __this = global::Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.StepTest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a local reference to the Java object behind the managed Validation value.
			return JNIEnv.ToLocalJniHandle (__this.Validation);
		}

		private static Delegate GetSetValidation_Lsibs_hcesdk_implementlib_services_model_ValidationData1_Handler ()
		{
			if (cb_setValidation_Lsibs_hcesdk_implementlib_services_model_ValidationData1_ == null)
				cb_setValidation_Lsibs_hcesdk_implementlib_services_model_ValidationData1_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetValidation_Lsibs_hcesdk_implementlib_services_model_ValidationData1_);
			return cb_setValidation_Lsibs_hcesdk_implementlib_services_model_ValidationData1_;
		}

		static void n_SetValidation_Lsibs_hcesdk_implementlib_services_model_ValidationData1_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Lorderio.Hcesdk.Implementlib.Services.Model.StepTest1 __this = global::Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.StepTest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Unlike the string setters, the argument is not converted: it is resolved to its
			// existing ValidationData1 peer and assigned as is.
			Lorderio.Hcesdk.Implementlib.Services.Model.ValidationData1 p0 = global::Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.ValidationData1> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Validation = p0;
		}

		/// <summary>
		/// The return type allows null; a null set is passed to Java as a null reference.
		/// </summary>
		public virtual unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.ValidationData1? Validation {
			[Register ("getValidation", "()Lsibs/hcesdk/implementlib/services/model/ValidationData1;", "GetGetValidationHandler")]
			get {
				const string __id = "getValidation.()Lsibs/hcesdk/implementlib/services/model/ValidationData1;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Resolves the returned handle to a ValidationData1 peer and takes over the
					// local reference.
					return global::Java.Lang.Object.GetObject<Lorderio.Hcesdk.Implementlib.Services.Model.ValidationData1> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setValidation", "(Lsibs/hcesdk/implementlib/services/model/ValidationData1;)V", "GetSetValidation_Lsibs_hcesdk_implementlib_services_model_ValidationData1_Handler")]
			set {
				const string __id = "setValidation.(Lsibs/hcesdk/implementlib/services/model/ValidationData1;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null is sent as a zero handle, that is Java null; otherwise the object's own
					// handle is passed directly. No local reference is created, so none is deleted
					// afterwards, unlike the string setters.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value reachable until the Java call has returned, so its handle cannot
					// be released by a collection in the middle of the call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Shared member table for the Java class; every JNI call in this class looks up its method
		/// through it by "name.signature" id.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/StepTest1", typeof (StepTest1));
	}
}
