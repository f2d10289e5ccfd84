/*
 * Wraps a Java enum of card synchronization status codes so C# code can read its constants and
 * move between constants and strings. Each static property reads the matching Java static field
 * through the shared _members table and returns a managed wrapper for that constant. FromValue,
 * ValueOf, Value and Values each pass one call across JNI in the same way. No constant is stored
 * on the managed side, so every access asks Java again. The class is sealed and its wrapping
 * constructor is internal, so instances only ever come from the Java side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Hcesdk.Implementlib.Services.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardSynchStatusEnum']"
	[global::Android.Runtime.Register ("lorderio/hcesdk/implementlib/services/model/CardSynchStatusEnum", DoNotGenerateAcw=true)]
	public sealed class CardSynchStatusEnum : global::Java.Lang.Enum {


		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardSynchStatusEnum']/field[@name='SYNC_CARD_3DES_AC_KCV_FAILED']"
		[Register ("SYNC_CARD_3DES_AC_KCV_FAILED")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchStatusEnum SyncCard3desAcKcvFailed {
			// Looks up the static field each time by its "NAME.type" key. GetObject with
			// TransferLocalRef takes over the local reference that JNI returns, so the caller has
			// nothing to release. If a live managed wrapper already exists for that Java object,
			// GetObject returns it instead of building a new one. Two reads of this property
			// always reach the same Java constant, because a Java enum constant is a single
			// object.
			get { return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchStatusEnum> (_members.StaticFields.GetObjectValue ("SYNC_CARD_3DES_AC_KCV_FAILED.Lsibs/hcesdk/implementlib/services/model/CardSynchStatusEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardSynchStatusEnum']/field[@name='SYNC_CARD_DELETED']"
		[Register ("SYNC_CARD_DELETED")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchStatusEnum SyncCardDeleted {
			// Same lookup as the other constants. The key string is only checked when the property
			// is first read, so a misspelt field name or type compiles cleanly and fails at run
			// time.
			get { return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchStatusEnum> (_members.StaticFields.GetObjectValue ("SYNC_CARD_DELETED.Lsibs/hcesdk/implementlib/services/model/CardSynchStatusEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardSynchStatusEnum']/field[@name='SYNC_CARD_DE_WRONG_LEN']"
		[Register ("SYNC_CARD_DE_WRONG_LEN")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchStatusEnum SyncCardDeWrongLen {
			get { return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchStatusEnum> (_members.StaticFields.GetObjectValue ("SYNC_CARD_DE_WRONG_LEN.Lsibs/hcesdk/implementlib/services/model/CardSynchStatusEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardSynchStatusEnum']/field[@name='SYNC_CARD_DUPLICATED_CARD_ID']"
		[Register ("SYNC_CARD_DUPLICATED_CARD_ID")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchStatusEnum SyncCardDuplicatedCardId {
			get { return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchStatusEnum> (_members.StaticFields.GetObjectValue ("SYNC_CARD_DUPLICATED_CARD_ID.Lsibs/hcesdk/implementlib/services/model/CardSynchStatusEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardSynchStatusEnum']/field[@name='SYNC_CARD_ID_WRONG']"
		[Register ("SYNC_CARD_ID_WRONG")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchStatusEnum SyncCardIdWrong {
			get { return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchStatusEnum> (_members.StaticFields.GetObjectValue ("SYNC_CARD_ID_WRONG.Lsibs/hcesdk/implementlib/services/model/CardSynchStatusEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardSynchStatusEnum']/field[@name='SYNC_CARD_MISSING_DATA']"
		[Register ("SYNC_CARD_MISSING_DATA")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchStatusEnum SyncCardMissingData {
			get { return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchStatusEnum> (_members.StaticFields.GetObjectValue ("SYNC_CARD_MISSING_DATA.Lsibs/hcesdk/implementlib/services/model/CardSynchStatusEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardSynchStatusEnum']/field[@name='SYNC_CARD_NO_MORE_SPACE']"
		[Register ("SYNC_CARD_NO_MORE_SPACE")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchStatusEnum SyncCardNoMoreSpace {
			get { return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchStatusEnum> (_members.StaticFields.GetObjectValue ("SYNC_CARD_NO_MORE_SPACE.Lsibs/hcesdk/implementlib/services/model/CardSynchStatusEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardSynchStatusEnum']/field[@name='SYNC_CARD_OK']"
		[Register ("SYNC_CARD_OK")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchStatusEnum SyncCardOk {
			// The property names are the Java constant names recased, for example SyncCardOk for
			// SYNC_CARD_OK. The Java name in the Register attribute is the one that ValueOf
			// expects.
			get { return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchStatusEnum> (_members.StaticFields.GetObjectValue ("SYNC_CARD_OK.Lsibs/hcesdk/implementlib/services/model/CardSynchStatusEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardSynchStatusEnum']/field[@name='SYNC_CARD_OTHER_ERRORS']"
		[Register ("SYNC_CARD_OTHER_ERRORS")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchStatusEnum SyncCardOtherErrors {
			get { return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchStatusEnum> (_members.StaticFields.GetObjectValue ("SYNC_CARD_OTHER_ERRORS.Lsibs/hcesdk/implementlib/services/model/CardSynchStatusEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardSynchStatusEnum']/field[@name='SYNC_CARD_SELECTED_DELETED']"
		[Register ("SYNC_CARD_SELECTED_DELETED")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchStatusEnum SyncCardSelectedDeleted {
			get { return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchStatusEnum> (_members.StaticFields.GetObjectValue ("SYNC_CARD_SELECTED_DELETED.Lsibs/hcesdk/implementlib/services/model/CardSynchStatusEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardSynchStatusEnum']/field[@name='SYNC_CARD_UNKNOWN_TAG']"
		[Register ("SYNC_CARD_UNKNOWN_TAG")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchStatusEnum SyncCardUnknownTag {
			get { return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchStatusEnum> (_members.StaticFields.GetObjectValue ("SYNC_CARD_UNKNOWN_TAG.Lsibs/hcesdk/implementlib/services/model/CardSynchStatusEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardSynchStatusEnum']/field[@name='SYNC_CARD_UPDATED']"
		[Register ("SYNC_CARD_UPDATED")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchStatusEnum SyncCardUpdated {
			get { return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchStatusEnum> (_members.StaticFields.GetObjectValue ("SYNC_CARD_UPDATED.Lsibs/hcesdk/implementlib/services/model/CardSynchStatusEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardSynchStatusEnum']/field[@name='SYNC_CARD_WRONG_REQID']"
		[Register ("SYNC_CARD_WRONG_REQID")]
		public static global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchStatusEnum SyncCardWrongReqid {
			get { return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchStatusEnum> (_members.StaticFields.GetObjectValue ("SYNC_CARD_WRONG_REQID.Lsibs/hcesdk/implementlib/services/model/CardSynchStatusEnum;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		/// <summary>
		/// JNI handle of the Java class that _members resolved. The new modifier hides the base
		/// class's member of the same name, so code in this assembly gets this enum's class rather
		/// than the base Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime this class's lookup table, in place of the base class's, when it works
		/// with an instance of this type.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1805:Do not initialize unnecessarily", Justification = "extra work that isn't necessary, and implies more knowledge than we have.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle of this exact bound type. Together with ThresholdType, the base class
		/// uses it to tell whether an instance's runtime type is this bound type or a subtype of
		/// it.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1805:Do not initialize unnecessarily", Justification = "extra work that isn't necessary, and implies more knowledge than we have.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type that the lookup table was built for, which is typeof(CardSynchStatusEnum).
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1805:Do not initialize unnecessarily", Justification = "extra work that isn't necessary, and implies more knowledge than we have.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Built once per type from the Java class name and the managed type. Every field read and
		/// method call in this class resolves its JNI ID here from a "name.signature" string, so
		/// each such string must match the Java declaration exactly.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("lorderio/hcesdk/implementlib/services/model/CardSynchStatusEnum", typeof (CardSynchStatusEnum));

		/// <summary>
		/// Used by GetObject when a Java constant first needs a managed wrapper. The transfer
		/// argument says whether the wrapper takes over the reference it is given or leaves it with
		/// the caller.
		/// </summary>
		internal CardSynchStatusEnum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardSynchStatusEnum']/method[@name='fromValue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("fromValue", "(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/CardSynchStatusEnum;", "")]
		public static unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchStatusEnum FromValue (string p0)
		{
			// Makes a new Java string local reference from the managed string. This method owns
			// that reference and must delete it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// One-slot argument block on the stack, so no heap allocation. It lives only for
				// the duration of this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Static call into Java's fromValue with the string as its only argument. If Java
				// throws, the exception reaches the caller as a managed exception, after the
				// finally block has run.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromValue.(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/CardSynchStatusEnum;", __args);
				// A null Java result comes back as null rather than as an exception.
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchStatusEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs on both success and failure. Without it, each call would leave one more
				// string local reference in the current JNI frame.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardSynchStatusEnum']/method[@name='value' and count(parameter)=0]"
		[Register ("value", "()Ljava/lang/String;", "")]
		public unsafe string Value ()
		{
			// Key used by _members to find the Java value() method that takes no arguments and
			// returns a String.
			const string __id = "value.()Ljava/lang/String;";
			try {
				// Non-virtual call, so Java runs this class's own value() directly. No override
				// can come between the two, since the class is sealed.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Turns the returned Java string into a managed string and frees the local
				// reference. A null Java string gives null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardSynchStatusEnum']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/CardSynchStatusEnum;", "")]
		public static unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchStatusEnum ValueOf (string p0)
		{
			// Same string ownership as in FromValue: a local reference is created here and deleted
			// in the finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Java's Enum.valueOf needs the exact declared constant name, for example
				// "SYNC_CARD_OK". The managed name "SyncCardOk" does not match it. A name that
				// matches no constant makes Java throw IllegalArgumentException, which reaches the
				// caller.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lsibs/hcesdk/implementlib/services/model/CardSynchStatusEnum;", __args);
				return global::Java.Lang.Object.GetObject<global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchStatusEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='lorderio.hcesdk.implementlib.services.model']/class[@name='CardSynchStatusEnum']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lsibs/hcesdk/implementlib/services/model/CardSynchStatusEnum;", "")]
		public static unsafe global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchStatusEnum[] Values ()
		{
			const string __id = "values.()[Lsibs/hcesdk/implementlib/services/model/CardSynchStatusEnum;";
			try {
				// Static call with no arguments, so the argument pointer is null.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Copies the returned Java array into a new managed array and wraps each element.
				// The array is new on every call, so changing it affects no other caller. Its
				// order is Java's declaration order, which need not match the order of the
				// properties above.
				return (global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchStatusEnum[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Lorderio.Hcesdk.Implementlib.Services.Model.CardSynchStatusEnum));
			} finally {
			}
		}

	}
}
