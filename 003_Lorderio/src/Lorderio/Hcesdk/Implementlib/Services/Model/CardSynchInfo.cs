/*
 * Wraps a Java model object that pairs a card identifier string with a synchronization status
 * enum, so managed code can read and write both through JNI. The static member table resolves the
 * Java class and the method signatures. Each property accessor calls the matching Java getter or
 * setter and converts strings and enum objects across the boundary. The n_ callbacks and their
 * lazily created delegates carry calls the other way, letting Java reach a managed subclass that
 * overrides a property. Both constructors leave the instance holding a Java handle before any
 * property call uses it.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Hcesdk.Implementlib.Services.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardSynchInfo']"
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/services/model/CardSynchInfo", DoNotGenerateAcw=true)]
	public class CardSynchInfo : global::Java.Lang.Object {
		/// <summary>
		/// Resolves the Java class by its JNI name and looks up members on it; every constructor
		/// and property call below passes a "name.signature" string to this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/CardSynchInfo", typeof (CardSynchInfo));

		/// <summary>
		/// Raw JNI handle of the Java class, hiding the base class's value so code in this assembly
		/// gets this type's class reference.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object this type's member table, so base-class calls resolve
		/// against this Java class instead of java.lang.Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
		/// binding stands for, which it uses when choosing between virtual and non-virtual dispatch
		/// for managed subclasses.
		/// </summary>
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
		/// Wraps a Java instance that already exists; transfer decides whether this wrapper takes
		/// over the passed reference or leaves it with the caller.
		/// </summary>
		protected CardSynchInfo (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardSynchInfo']/constructor[@name='CardSynchInfo' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CardSynchInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java object was created first and the runtime is
			// building its managed peer, so returning here avoids allocating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Allocates for GetType() rather than this class, so a managed subclass gets a
				// Java object of its own type; the no-argument signature "()V" is used for both
				// steps.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle is attached before the Java constructor runs, so the wrapper already
				// owns the object if FinishCreateInstance throws.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getCardId callback; it is built on the first
		/// request and reused afterwards.
		/// </summary>
		static Delegate cb_getCardId;
#pragma warning disable 0169
		/// <summary>
		/// Named in the getter's Register attribute; the runtime calls it when it registers native
		/// methods for a Java subclass.
		/// </summary>
		static Delegate GetGetCardIdHandler ()
		{
			if (cb_getCardId == null)
				cb_getCardId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardId);
			return cb_getCardId;
		}

		/// <summary>
		/// Runs when Java calls getCardId on an object whose managed peer overrides CardId: it
		/// finds the peer without taking the reference, which Java still owns, and returns a new
		/// local Java string made from the managed value.
		/// </summary>
		static IntPtr n_GetCardId (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchInfo __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.CardId);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same lazy caching as the getter delegate, for the setCardId callback.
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
		/// Java-to-managed setter entry: reads the incoming Java string without freeing it, because
		/// the reference belongs to the Java caller, then assigns through the virtual property.
		/// </summary>
		static void n_SetCardId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchInfo __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CardId = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardSynchInfo']/method[@name='getCardId' and count(parameter)=0]"
		public virtual unsafe string CardId {
			// The getter calls Java getCardId virtually and converts the returned local reference
			// to a managed string; TransferLocalRef frees that reference after the copy.
			[Register ("getCardId", "()Ljava/lang/String;", "GetGetCardIdHandler")]
			get {
				const string __id = "getCardId.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setCardId", "(Ljava/lang/String;)V", "GetSetCardId_Ljava_lang_String_Handler")]
			set {
				const string __id = "setCardId.(Ljava/lang/String;)V";
				// The local Java string must outlive the call, so it is released only in the
				// finally block, which also runs when the Java setter throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// One-slot argument buffer on the stack, matching the single parameter in
					// "(Ljava/lang/String;)V".
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Lazily built delegate for the getCardSynchStatus callback, following the same pattern as
		/// the card-id delegates.
		/// </summary>
		static Delegate cb_getCardSynchStatus;
#pragma warning disable 0169
		static Delegate GetGetCardSynchStatusHandler ()
		{
			if (cb_getCardSynchStatus == null)
				cb_getCardSynchStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardSynchStatus);
			return cb_getCardSynchStatus;
		}

		/// <summary>
		/// Java-to-managed getter entry; it returns a new local reference to the enum object that
		/// the managed property holds.
		/// </summary>
		static IntPtr n_GetCardSynchStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchInfo __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CardSynchStatus);
		}
#pragma warning restore 0169

		static Delegate cb_setCardSynchStatus_Lsibs_hcesdk_implementlib_services_model_CardSynchStatusEnum_;
#pragma warning disable 0169
		static Delegate GetSetCardSynchStatus_Lsibs_hcesdk_implementlib_services_model_CardSynchStatusEnum_Handler ()
		{
			if (cb_setCardSynchStatus_Lsibs_hcesdk_implementlib_services_model_CardSynchStatusEnum_ == null)
				cb_setCardSynchStatus_Lsibs_hcesdk_implementlib_services_model_CardSynchStatusEnum_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCardSynchStatus_Lsibs_hcesdk_implementlib_services_model_CardSynchStatusEnum_);
			return cb_setCardSynchStatus_Lsibs_hcesdk_implementlib_services_model_CardSynchStatusEnum_;
		}

		/// <summary>
		/// Java-to-managed setter entry: wraps the incoming enum object as its managed peer without
		/// taking ownership, then assigns it.
		/// </summary>
		static void n_SetCardSynchStatus_Lsibs_hcesdk_implementlib_services_model_CardSynchStatusEnum_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchInfo __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchStatusEnum p0 = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchStatusEnum> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CardSynchStatus = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardSynchInfo']/method[@name='getCardSynchStatus' and count(parameter)=0]"
		public virtual unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchStatusEnum CardSynchStatus {
			// The getter wraps the returned Java enum object in its managed peer, and that wrapper
			// takes over the local reference.
			[Register ("getCardSynchStatus", "()Lsibs/hcesdk/implementlib/services/model/CardSynchStatusEnum;", "GetGetCardSynchStatusHandler")]
			get {
				const string __id = "getCardSynchStatus.()Lsibs/hcesdk/implementlib/services/model/CardSynchStatusEnum;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchStatusEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setCardSynchStatus", "(Lsibs/hcesdk/implementlib/services/model/CardSynchStatusEnum;)V", "GetSetCardSynchStatus_Lsibs_hcesdk_implementlib_services_model_CardSynchStatusEnum_Handler")]
			set {
				const string __id = "setCardSynchStatus.(Lsibs/hcesdk/implementlib/services/model/CardSynchStatusEnum;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null status passes a zero handle, which Java receives as null; otherwise
					// the wrapper's own handle goes straight through, so no local reference is
					// made and none needs deleting.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the managed enum wrapper reachable until the Java call returns, so a
					// collection cannot release its handle mid-call.
					GC.KeepAlive (value);
				}
			}
		}

	}
}
