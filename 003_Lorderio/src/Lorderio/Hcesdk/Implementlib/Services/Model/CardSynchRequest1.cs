/*
 * Wraps a Java request object whose one piece of data is a list of UICardInfo entries, exposed as
 * a managed IList through a single read-write property. The property's getter and setter convert
 * between the managed list and a java.util.List on each call. The n_ callbacks and their cached
 * delegates let Java reach a managed override of the same property. Construction uses the same
 * two-step Java allocation as the other model wrappers.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Hcesdk.Implementlib.Services.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardSynchRequest1']"
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/services/model/CardSynchRequest1", DoNotGenerateAcw=true)]
	public class CardSynchRequest1 : global::Java.Lang.Object {
		/// <summary>
		/// Member table for the Java class; the getCards and setCards signature strings below are
		/// looked up through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/CardSynchRequest1", typeof (CardSynchRequest1));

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
		/// Used by the runtime to wrap an existing Java request; transfer says whether the wrapper
		/// owns the passed reference.
		/// </summary>
		protected CardSynchRequest1 (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardSynchRequest1']/constructor[@name='CardSynchRequest1' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CardSynchRequest1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A preset handle means the Java object already exists, so no second instance is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Allocates for GetType() so a managed subclass gets a Java object of its own
				// type, then attaches the handle before the Java constructor runs.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the getCards callback, created on first use by the handler below.
		/// </summary>
		static Delegate cb_getCards;
#pragma warning disable 0169
		static Delegate GetGetCardsHandler ()
		{
			if (cb_getCards == null)
				cb_getCards = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCards);
			return cb_getCards;
		}

		/// <summary>
		/// Called from Java when a managed override supplies Cards: it converts the managed list to
		/// a local Java list reference and returns that to the Java caller.
		/// </summary>
		static IntPtr n_GetCards (IntPtr jnienv, IntPtr native__this)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Lorderio.Hcesdk.Implementlib.Services.Model.UICardInfo>.ToLocalJniHandle (__this.Cards);
		}
#pragma warning restore 0169

		static Delegate cb_setCards_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetCards_Ljava_util_List_Handler ()
		{
			if (cb_setCards_Ljava_util_List_ == null)
				cb_setCards_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCards_Ljava_util_List_);
			return cb_setCards_Ljava_util_List_;
		}

		/// <summary>
		/// Converts the incoming java.util.List to a managed IList of UICardInfo without taking the
		/// caller's reference, then assigns it through the property.
		/// </summary>
		static void n_SetCards_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Lorderio.Hcesdk.Implementlib.Services.Model.UICardInfo> p0 = global::Android.Runtime.JavaList<global::Lorderio.Hcesdk.Implementlib.Services.Model.UICardInfo>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Cards = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardSynchRequest1']/method[@name='getCards' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Lorderio.Hcesdk.Implementlib.Services.Model.UICardInfo> Cards {
			// Each read calls Java getCards and converts the result; the conversion takes over the
			// returned local reference, so the getter has nothing left to free.
			[Register ("getCards", "()Ljava/util/List;", "GetGetCardsHandler")]
			get {
				const string __id = "getCards.()Ljava/util/List;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaList<global::Lorderio.Hcesdk.Implementlib.Services.Model.UICardInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setCards", "(Ljava/util/List;)V", "GetSetCards_Ljava_util_List_Handler")]
			set {
				const string __id = "setCards.(Ljava/util/List;)V";
				// Converts the managed list into a local Java list reference. The finally block
				// deletes it after the call, even if the call throws, and KeepAlive keeps value
				// reachable until the Java call has returned.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Lorderio.Hcesdk.Implementlib.Services.Model.UICardInfo>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
					GC.KeepAlive (value);
				}
			}
		}

	}
}
