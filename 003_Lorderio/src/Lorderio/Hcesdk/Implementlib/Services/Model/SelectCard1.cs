/*
 * Wraps a Java object that holds a boolean ask-card-for-payment flag and a string card id, and
 * lets managed code read and write both through JNI. Each property's accessors call the Java
 * methods by name and signature. Paired static n_ callbacks, created lazily by their Get...Handler
 * methods, let Java calls reach the managed properties and any overrides. Strings are copied
 * between Java and managed memory on every crossing; the set path deletes the temporary Java
 * string once the call ends.
 */
using System;
using System.Linq;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Hcesdk.Implementlib.Services.Model {
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/services/model/SelectCard1", DoNotGenerateAcw=true)]
	public class SelectCard1 : global::Java.Lang.Object {
		/// <summary>
		/// Member cache keyed on this Java class; every accessor and callback in this type uses it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/SelectCard1", typeof (SelectCard1));

		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "_members.JniPeerType.PeerReference.Handle is only used when Type is not available.")]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "_members.ManagedPeerType is correct and should not be trimmed.")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance instead of creating one; transfer sets who releases the
		/// reference.
		/// </summary>
		protected SelectCard1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe SelectCard1 ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already present means the Java object exists, so no second one is made.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// The handle is attached between the two creation steps, because
				// FinishCreateInstance acts on this instance.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached getter callback, built on first use by GetIsAskCardForPaymentHandler.
		/// </summary>
		static Delegate? cb_isAskCardForPayment;
		static Delegate GetIsAskCardForPaymentHandler ()
		{
			if (cb_isAskCardForPayment is null)
				cb_isAskCardForPayment = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAskCardForPayment);
			return cb_isAskCardForPayment;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Delegate is instantiating object of RuntimeType obtained from Type.GetType on JNIEnv.GetObjectClass.")]
		static bool n_IsAskCardForPayment (IntPtr jnienv, IntPtr native__this)
		{
			// Gets the peer without taking ownership of native__this and returns the flag to Java.
			global::Lorderio.Hcesdk.Implementlib.Services.Model.SelectCard1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.SelectCard1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AskCardForPayment;
		}

		static Delegate? cb_setAskCardForPayment_Z;
		static Delegate GetSetAskCardForPayment_ZHandler ()
		{
			// The setter callback uses the marshal signature that takes one boolean argument.
			if (cb_setAskCardForPayment_Z is null)
				cb_setAskCardForPayment_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAskCardForPayment_Z);
			return cb_setAskCardForPayment_Z;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Delegate is instantiating object of RuntimeType obtained from Type.GetType on JNIEnv.GetObjectClass.")]
		static void n_SetAskCardForPayment_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.SelectCard1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.SelectCard1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A Java-side setAskCardForPayment call is routed into the managed setter, so an
			// override receives it.
			__this.AskCardForPayment = p0;
		}

		/// <summary>
		/// Boolean flag linked by the Register attributes to the Java isAskCardForPayment and
		/// setAskCardForPayment methods.
		/// </summary>
		public virtual unsafe bool AskCardForPayment {
			[Register ("isAskCardForPayment", "()Z", "GetIsAskCardForPaymentHandler")]
			get {
				const string __id = "isAskCardForPayment.()Z";
				try {
					// Virtual Java call; the boolean returns directly, with no reference to clean
					// up.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}

			[Register ("setAskCardForPayment", "(Z)V", "GetSetAskCardForPayment_ZHandler")]
			set {
				const string __id = "setAskCardForPayment.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The value goes in a one-slot stack argument buffer that lasts only for this
					// call.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate? cb_getCardId;
		static Delegate GetGetCardIdHandler ()
		{
			// Cached like the other callbacks; the L marshal signature returns a reference.
			if (cb_getCardId is null)
				cb_getCardId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardId);
			return cb_getCardId;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Delegate is instantiating object of RuntimeType obtained from Type.GetType on JNIEnv.GetObjectClass.")]
		static IntPtr n_GetCardId (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.SelectCard1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.SelectCard1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed CardId is copied into a new Java string, whose reference is returned to
			// Java as the result.
			return JNIEnv.NewString (__this.CardId);
		}

		static Delegate? cb_setCardId_Ljava_lang_String_;
		static Delegate GetSetCardId_Ljava_lang_String_Handler ()
		{
			// Creates the setter callback, whose marshal signature takes one reference argument.
			if (cb_setCardId_Ljava_lang_String_ is null)
				cb_setCardId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCardId_Ljava_lang_String_);
			return cb_setCardId_Ljava_lang_String_;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Delegate is instantiating object of RuntimeType obtained from Type.GetType on JNIEnv.GetObjectClass.")]
		static void n_SetCardId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.SelectCard1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.SelectCard1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java string is copied into a managed string; DoNotTransfer leaves the incoming
			// reference to the JNI call.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.CardId = p0;
		}

		/// <summary>
		/// Nullable string mirrored from the Java object; each get and set copies the text across
		/// the boundary.
		/// </summary>
		public virtual unsafe string? CardId {
			[Register ("getCardId", "()Ljava/lang/String;", "GetGetCardIdHandler")]
			get {
				const string __id = "getCardId.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetString makes a managed copy of the returned Java string and releases its
					// local reference.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			[Register ("setCardId", "(Ljava/lang/String;)V", "GetSetCardId_Ljava_lang_String_Handler")]
			set {
				// The value is copied into a new Java string before the call; the finally block
				// deletes that local reference even if the call throws.
				IntPtr native_p0 = JNIEnv.NewString (value);
				const string __id = "setCardId.(Ljava/lang/String;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}
	}
}
