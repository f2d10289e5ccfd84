/*
 * Wraps a Java object that holds one boolean flag, so .NET code can create it and read or write
 * the flag over JNI. Calls from .NET go through the AcceptedTransactionScreenLocked property,
 * which invokes the Java isAcceptedTransactionScreenLocked and setAcceptedTransactionScreenLocked
 * methods on the peer object. When Java calls those methods on an instance backed by a managed
 * subclass, the n_ callbacks, reached through the handler methods named in the Register
 * attributes, forward to the virtual property. Every lookup shares the static _members table for
 * this Java class.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Hcesdk.Implementlib.Services.Model
{
	/// <summary>
	/// DoNotGenerateAcw=true keeps the Android build from emitting a Java wrapper for this type,
	/// because the Java class named here already exists and this class only binds to it.
	/// </summary>
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/services/model/AcceptedTransactionScreenLockedRequest1", DoNotGenerateAcw=true)]
	public class AcceptedTransactionScreenLockedRequest1 : global::Java.Lang.Object {
		/// <summary>
		/// Per-type cache of the Java class reference and of method and field IDs, found by the
		/// "name.signature" strings used below; each member of this class reaches Java through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/AcceptedTransactionScreenLockedRequest1", typeof (AcceptedTransactionScreenLockedRequest1));

		/// <summary>
		/// Raw JNI class handle, for code that needs the Java class itself rather than an instance.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ125:DoNotUseInstanceFieldsOfNonInstantiableTypes", Justification = "ACW validates fields")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ125:DoNotUseInstanceFieldsOfNonInstantiableTypes", Justification = "ACW validates fields")]
		protected override IntPtr ThresholdClass {
			// Along with ThresholdType, lets the Java.Interop dispatch code tell whether an
			// instance is exactly this class or a managed subclass when it invokes Java methods.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ125:DoNotUseInstanceFieldsOfNonInstantiableTypes", Justification = "ACW validates fields")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping a Java object that already exists; the transfer value says whether
		/// this peer takes over the passed reference or leaves it with the caller.
		/// </summary>
		protected AcceptedTransactionScreenLockedRequest1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AcceptedTransactionScreenLockedRequest1 ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the base constructor already bound this peer to a Java
			// object, so a second Java object must not be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
					JniObjectReference o;
				// The runtime type from GetType picks which Java class to instantiate; SetHandle
				// binds the new reference to this peer before FinishCreateInstance, and
				// TransferLocalRef makes the peer own that reference.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate cb_isAcceptedTransactionScreenLocked;
		static Delegate GetIsAcceptedTransactionScreenLockedHandler ()
		{
			// The delegate is built on first request and kept in the static field, so later
			// Java-to-.NET calls reuse it; the getter's Register attribute names this method.
			if (cb_isAcceptedTransactionScreenLocked == null)
				cb_isAcceptedTransactionScreenLocked = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAcceptedTransactionScreenLocked);
			return cb_isAcceptedTransactionScreenLocked;
		}

		static bool n_IsAcceptedTransactionScreenLocked (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer finds the managed peer for the Java this without taking over the
			// reference; reading the virtual property means a managed override decides what Java
			// gets back.
			global::Lorderio.Hcesdk.Implementlib.Services.Model.AcceptedTransactionScreenLockedRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.AcceptedTransactionScreenLockedRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AcceptedTransactionScreenLocked;
		}

		static Delegate cb_setAcceptedTransactionScreenLocked_Z;
		static Delegate GetSetAcceptedTransactionScreenLocked_ZHandler ()
		{
			if (cb_setAcceptedTransactionScreenLocked_Z == null)
				cb_setAcceptedTransactionScreenLocked_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAcceptedTransactionScreenLocked_Z);
			return cb_setAcceptedTransactionScreenLocked_Z;
		}

		/// <summary>
		/// Java-to-.NET entry for the setter: the JNI boolean arrives as p0 and is assigned through
		/// the virtual property, so a managed override receives it.
		/// </summary>
		static void n_SetAcceptedTransactionScreenLocked_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Lorderio.Hcesdk.Implementlib.Services.Model.AcceptedTransactionScreenLockedRequest1 __this = global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.AcceptedTransactionScreenLockedRequest1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AcceptedTransactionScreenLocked = p0;
		}

		public virtual unsafe bool AcceptedTransactionScreenLocked {
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='AcceptedTransactionScreenLockedRequest1']/method[@name='isAcceptedTransactionScreenLocked' and count(parameter)=0]"
			[Register ("isAcceptedTransactionScreenLocked", "()Z", "GetIsAcceptedTransactionScreenLockedHandler")]
			get {
				try {
					bool __result;
					// The key joins the Java method name and its JNI signature, where ()Z means no
					// parameters and a boolean result.
					__result = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isAcceptedTransactionScreenLocked.()Z", this, null);
					return __result;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='AcceptedTransactionScreenLockedRequest1']/method[@name='setAcceptedTransactionScreenLocked' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAcceptedTransactionScreenLocked", "(Z)V", "GetSetAcceptedTransactionScreenLocked_ZHandler")]
			set {
				const string __id = "setAcceptedTransactionScreenLocked.(Z)V";
				try {
					// One argument slot on the stack holds the boolean by value; no JNI reference
					// is created, so nothing needs releasing.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

	}
}
