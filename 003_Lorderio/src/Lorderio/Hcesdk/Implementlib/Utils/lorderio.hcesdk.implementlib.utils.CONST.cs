/*
 * Mirrors the Java class lorderio/hcesdk/implementlib/utils/CONST and its nested classes as .NET
 * peers, so C# code uses the same integer result, state and callback codes, and the same string
 * bundle keys, as the Java side. Each group of codes has its own nested class, and the values are
 * plain C# constants, so reading them makes no JNI call. Every class builds one static
 * JniPeerMembers from its JNI name; its handle and type properties report from it to the
 * Java.Lang.Object base. Its public constructors create a matching Java object in three steps:
 * start, bind the handle, finish. Numbering restarts in each group, so equal numbers in different
 * groups need not mean the same thing.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Lorderio.Hcesdk.Implementlib.Utils {
	/// <summary>
	/// DoNotGenerateAcw means no Java wrapper is emitted for this type, so the Java class named
	/// here must already exist in the bound library. The Register name is the JNI name, written
	/// with slashes.
	/// </summary>
	[Register ("lorderio/hcesdk/implementlib/utils/CONST", DoNotGenerateAcw = true)]
	public class CONST : Java.Lang.Object {
		/// <summary>
		/// Error is -1 and Success is 1, so 0 matches neither, unlike the nested groups, where 0 is
		/// Ok or a base state. As C# consts, these values are copied into calling assemblies at
		/// build time. Changing one here without rebuilding those callers, or out of step with the
		/// Java field, leaves callers on the old number.
		/// </summary>
		[Register ("ERROR")]
		public const int Error = -1;
		[Register ("SUCCESS")]
		public const int Success = 1;

		/// <summary>
		/// Created once per type from the JNI class name and the managed type. Every property and
		/// constructor of CONST goes through this one instance, so the name must match the Java
		/// class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/utils/CONST", typeof (CONST));

		/// <summary>
		/// Raw JNI class handle of the peer type that _members resolves. It is internal, so only
		/// binding code in this assembly can reach it.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the Java.Lang.Object base the same member cache that the constructor below uses.
		/// The attributes hide it from the debugger and from the editor.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the Java class handle and the managed type this
		/// binding corresponds to. Both are read from _members, so they describe the same class.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, so no Java constructor runs. The transfer
		/// argument decides whether this wrapper takes over the given reference or leaves it with
		/// the caller.
		/// </summary>
		protected CONST (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creating a CONST from C# creates a Java CONST as well. The base call starts with no
		/// handle and DoNotTransfer, so at this point there is nothing to own or release.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe CONST () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle can only be non-zero here if a Java object was bound to this wrapper before
			// the body ran. In that case no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;
			// GetType() is passed rather than typeof(CONST), so a subclass can have its own Java
			// type created. The constructor takes no arguments, hence null.
			JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef hands the local reference to the wrapper, which keeps its own
			// reference from then on. This must come before FinishCreateInstance, which works on
			// this.
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction with the same ()V signature, against a wrapper that now holds
			// the handle.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Sync results: Ok 0, CardProvisionIncomplete 1, WrongState 2. WrongState is 2 here but 1
		/// in every other group that defines it, so compare a code only with the constants of the
		/// group that produced it.
		/// </summary>
		[Register ("lorderio/hcesdk/implementlib/utils/CONST$RESULT_SYNC_STATUS", DoNotGenerateAcw = true)]
		public class RESULT_SYNC_STATUS : Java.Lang.Object {
			[Register ("CARD_PROVISION_INCOMPLETE")]
			public const int CardProvisionIncomplete = 1;
			[Register ("OK")]
			public const int Ok = 0;
			[Register ("WRONG_STATE")]
			public const int WrongState = 2;

			/// <summary>
			/// The $ in the JNI name is Java's binary name for a class nested in CONST. This
			/// _members is separate from CONST's own, and every RESULT_SYNC_STATUS shares it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/utils/CONST$RESULT_SYNC_STATUS", typeof (CONST.RESULT_SYNC_STATUS));

			/// <summary>
			/// Handle of the nested Java class, taken from this class's own _members, not from
			/// CONST's.
			/// </summary>
			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used when an existing Java RESULT_SYNC_STATUS is wrapped. Unlike the public
			/// constructor, it needs no outer CONST.
			/// </summary>
			protected RESULT_SYNC_STATUS (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register (".ctor", "(Lsibs/hcesdk/implementlib/utils/CONST;)V", "")]
			public unsafe RESULT_SYNC_STATUS (CONST __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The signature is built from the declaring type's JNI name, giving
				// "(Llorderio/hcesdk/implementlib/utils/CONST;)V" for a CONST outer. It is
				// computed before the Handle check, so it is built even when that check returns
				// early.
				string signature = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
				// Returning here skips the whole try block, so neither the Java constructor nor
				// the KeepAlive below runs.
				if (Handle != IntPtr.Zero)
					return;
				try {
					// One slot, for the single outer-instance argument. stackalloc keeps it on
					// this method's stack, which is why the constructor is marked unsafe.
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					// A null __self is not rejected here. It reaches Java as a null reference.
					args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : __self.Handle);
					JniObjectReference reference = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
					SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (signature, this, args);
				} finally {
					// args holds only the raw handle, not the object. __self is therefore kept
					// reachable until both JNI calls have returned, so its handle cannot be freed
					// while a call is in progress.
					GC.KeepAlive (__self);
				}
			}
		}

		/// <summary>
		/// Per-card sync statuses, numbered 0 to 12 with no gaps. CardOk is 0 and CardOtherErrors
		/// is 12. CardDeleted 1 and CardSelectedDeleted 2 are separate codes, so a test for a
		/// deleted card has to accept both.
		/// </summary>
		[Register ("lorderio/hcesdk/implementlib/utils/CONST$STATUS_CARD_SYNC", DoNotGenerateAcw = true)]
		public class STATUS_CARD_SYNC : Java.Lang.Object {
			[Register ("CARD_3_DES_AC_KCV_FAILED")]
			public const int Card3DesAcKcvFailed = 11;
			[Register ("CARD_DELETED")]
			public const int CardDeleted = 1;
			[Register ("CARD_DE_WRONG_LEN")]
			public const int CardDeWrongLen = 9;
			[Register ("CARD_DUPLICATED_CARD_ID")]
			public const int CardDuplicatedCardId = 10;
			[Register ("CARD_ID_WRONG")]
			public const int CardIdWrong = 5;
			[Register ("CARD_MISSING_DATA")]
			public const int CardMissingData = 7;
			[Register ("CARD_NO_MORE_SPACE")]
			public const int CardNoMoreSpace = 6;
			[Register ("CARD_OK")]
			public const int CardOk = 0;
			[Register ("CARD_OTHER_ERRORS")]
			public const int CardOtherErrors = 12;
			[Register ("CARD_SELECTED_DELETED")]
			public const int CardSelectedDeleted = 2;
			[Register ("CARD_UNKNOWN_TAG")]
			public const int CardUnknownTag = 8;
			[Register ("CARD_UPDATED")]
			public const int CardUpdated = 3;
			[Register ("CARD_WRONG_REQID")]
			public const int CardWrongReqid = 4;

			/// <summary>
			/// Resolved from this class's own JNI name. If this block is copied for a new group,
			/// the string and the typeof must be changed together.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/utils/CONST$STATUS_CARD_SYNC", typeof (CONST.STATUS_CARD_SYNC));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected STATUS_CARD_SYNC (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register (".ctor", "(Lsibs/hcesdk/implementlib/utils/CONST;)V", "")]
			public unsafe STATUS_CARD_SYNC (CONST __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				string signature = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
				if (Handle != IntPtr.Zero)
					return;
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					// The one argument is the handle of the outer CONST, or zero when __self is
					// null.
					args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : __self.Handle);
					JniObjectReference reference = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
					// The handle is set between start and finish, so FinishCreateInstance acts on
					// a wrapper that is already bound.
					SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (signature, this, args);
				} finally {
					GC.KeepAlive (__self);
				}
			}
		}

		/// <summary>
		/// PIN entry outcomes: PinEntryOk 0, PinEntryCancelled 1, PinEntryError 2. Cancelled has
		/// its own code, separate from Error.
		/// </summary>
		[Register ("lorderio/hcesdk/implementlib/utils/CONST$PINENTRYRESULT", DoNotGenerateAcw = true)]
		public class PINENTRYRESULT : Java.Lang.Object {
			[Register ("PIN_ENTRY_CANCELLED")]
			public const int PinEntryCancelled = 1;
			[Register ("PIN_ENTRY_ERROR")]
			public const int PinEntryError = 2;
			[Register ("PIN_ENTRY_OK")]
			public const int PinEntryOk = 0;

			static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/utils/CONST$PINENTRYRESULT", typeof (CONST.PINENTRYRESULT));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java PINENTRYRESULT. transfer says who owns the reference passed
			/// in.
			/// </summary>
			protected PINENTRYRESULT (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// The codes are constants and need no instance. This constructor matters only to code
			/// that wants a Java PINENTRYRESULT object, and it needs an outer CONST for the Java
			/// constructor's single parameter.
			/// </summary>
			[Register (".ctor", "(Lsibs/hcesdk/implementlib/utils/CONST;)V", "")]
			public unsafe PINENTRYRESULT (CONST __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				string signature = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
				if (Handle != IntPtr.Zero)
					return;
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : __self.Handle);
					// GetType() lets a subclass supply its own Java type. For PINENTRYRESULT
					// itself, the JNI class named in _members is used.
					JniObjectReference reference = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
					SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (signature, this, args);
				} finally {
					GC.KeepAlive (__self);
				}
			}
		}

		/// <summary>
		/// Callback codes 0 to 14 with no gaps, but not grouped by number: the two ApduError codes,
		/// 4 and 5, sit between CbRequestConnectivity 3 and CbDeactivedApduChangeHost 6. Spellings
		/// such as Deactived and Contacless follow the Java field names in the Register strings,
		/// and those strings are what must keep matching Java.
		/// </summary>
		[Register ("lorderio/hcesdk/implementlib/utils/CONST$CALLBACKVIEW", DoNotGenerateAcw = true)]
		public class CALLBACKVIEW : Java.Lang.Object {
			[Register ("APDU_ERROR_PAYMENT_WITHOUT_HCE_ACTIVATE")]
			public const int ApduErrorPaymentWithoutHceActivate = 4;
			[Register ("APDU_ERROR_PAYMENT_WITH_SCREEN_LOCK")]
			public const int ApduErrorPaymentWithScreenLock = 5;
			[Register ("CB_CARD_DOESNT_EXIST")]
			public const int CbCardDoesntExist = 11;
			[Register ("CB_DEACTIVATED_PAYMENTS")]
			public const int CbDeactivatedPayments = 13;
			[Register ("CB_DEACTIVED_APDU_CHANGE_HOST")]
			public const int CbDeactivedApduChangeHost = 6;
			[Register ("CB_DEACTIVED_APDU_DISCONNECTED")]
			public const int CbDeactivedApduDisconnected = 7;
			[Register ("CB_DEVICE_ROOTED")]
			public const int CbDeviceRooted = 10;
			[Register ("CB_DOESNT_HAVE_CARDS_WITH_PAYMENT_CONTACTLESS")]
			public const int CbDoesntHaveCardsWithPaymentContactless = 8;
			[Register ("CB_DOESNT_HAVE_DEFAULT_CARD_FOR_PAYMENTS_CONTACLESS")]
			public const int CbDoesntHaveDefaultCardForPaymentsContacless = 9;
			[Register ("CB_GET_CARD_FOR_PAYMENT")]
			public const int CbGetCardForPayment = 12;
			/// <summary>
			/// CbPaymentInitiated is 0, so an int left at its default reads as this code.
			/// </summary>
			[Register ("CB_PAYMENT_INITIATED")]
			public const int CbPaymentInitiated = 0;
			[Register ("CB_PAYMENT_TERMINATED")]
			public const int CbPaymentTerminated = 1;
			[Register ("CB_POS_DOESNT_SUPPORT_MB_CONTACTLESS")]
			public const int CbPosDoesntSupportMbContactless = 14;
			[Register ("CB_REQUEST_CONNECTIVITY")]
			public const int CbRequestConnectivity = 3;
			[Register ("CB_REQUEST_PIN")]
			public const int CbRequestPin = 2;

			/// <summary>
			/// Static and readonly, so it is created once per type and shared by all instances.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/utils/CONST$CALLBACKVIEW", typeof (CONST.CALLBACKVIEW));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected CALLBACKVIEW (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register (".ctor", "(Lsibs/hcesdk/implementlib/utils/CONST;)V", "")]
			public unsafe CALLBACKVIEW (CONST __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The signature is derived from DeclaringType, so moving this class out of CONST
				// would change which Java constructor is looked up.
				string signature = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
				if (Handle != IntPtr.Zero)
					return;
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : __self.Handle);
					JniObjectReference reference = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
					SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (signature, this, args);
				} finally {
					GC.KeepAlive (__self);
				}
			}
		}

		/// <summary>
		/// Initialization results 0 to 10: Ok 0, WrongState 1, the Startact codes 2 to 5, and the
		/// Config codes 6 to 10. The numbers match RESULTS_PROVISIONING_NEWCARD one for one.
		/// </summary>
		[Register ("lorderio/hcesdk/implementlib/utils/CONST$RESULTS_INITIALIZATION", DoNotGenerateAcw = true)]
		public class RESULTS_INITIALIZATION : Java.Lang.Object {
			[Register ("CONFIG_CTS_FAILED")]
			public const int ConfigCtsFailed = 8;
			[Register ("CONFIG_ERROR")]
			public const int ConfigError = 6;
			[Register ("CONFIG_KEKKCV_FAILED")]
			public const int ConfigKekkcvFailed = 10;
			[Register ("CONFIG_KEKSIGN_FAILED")]
			public const int ConfigKeksignFailed = 9;
			[Register ("CONFIG_WRONG_REQID")]
			public const int ConfigWrongReqid = 7;
			[Register ("OK")]
			public const int Ok = 0;
			[Register ("STARTACT_CFAILED")]
			public const int StartactCfailed = 4;
			[Register ("STARTACT_CICA_FAILED")]
			public const int StartactCicaFailed = 5;
			[Register ("STARTACT_ERROR")]
			public const int StartactError = 2;
			[Register ("STARTACT_WRONG_REQID")]
			public const int StartactWrongReqid = 3;
			[Register ("WRONG_STATE")]
			public const int WrongState = 1;

			static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/utils/CONST$RESULTS_INITIALIZATION", typeof (CONST.RESULTS_INITIALIZATION));

			internal static IntPtr class_ref {
				// Internal, so other binding code in this assembly can pass this class handle to
				// JNI calls.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected RESULTS_INITIALIZATION (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register (".ctor", "(Lsibs/hcesdk/implementlib/utils/CONST;)V", "")]
			public unsafe RESULTS_INITIALIZATION (CONST __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				string signature = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
				if (Handle != IntPtr.Zero)
					return;
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : __self.Handle);
					// Returns a local reference to the new Java object. The next line passes
					// ownership of it to the wrapper.
					JniObjectReference reference = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
					SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (signature, this, args);
				} finally {
					GC.KeepAlive (__self);
				}
			}
		}

		/// <summary>
		/// The same eleven names and values as RESULTS_INITIALIZATION, from Ok 0 to
		/// ConfigKekkcvFailed 10. They are separate constants, so the two groups stay equal only
		/// while both lists are changed together.
		/// </summary>
		[Register ("lorderio/hcesdk/implementlib/utils/CONST$RESULTS_PROVISIONING_NEWCARD", DoNotGenerateAcw = true)]
		public class RESULTS_PROVISIONING_NEWCARD : Java.Lang.Object {
			[Register ("CONFIG_CTS_FAILED")]
			public const int ConfigCtsFailed = 8;
			[Register ("CONFIG_ERROR")]
			public const int ConfigError = 6;
			[Register ("CONFIG_KEKKCV_FAILED")]
			public const int ConfigKekkcvFailed = 10;
			[Register ("CONFIG_KEKSIGN_FAILED")]
			public const int ConfigKeksignFailed = 9;
			[Register ("CONFIG_WRONG_REQID")]
			public const int ConfigWrongReqid = 7;
			[Register ("OK")]
			public const int Ok = 0;
			[Register ("STARTACT_CFAILED")]
			public const int StartactCfailed = 4;
			[Register ("STARTACT_CICA_FAILED")]
			public const int StartactCicaFailed = 5;
			[Register ("STARTACT_ERROR")]
			public const int StartactError = 2;
			[Register ("STARTACT_WRONG_REQID")]
			public const int StartactWrongReqid = 3;
			[Register ("WRONG_STATE")]
			public const int WrongState = 1;

			/// <summary>
			/// Has its own JNI class, CONST$RESULTS_PROVISIONING_NEWCARD, even though its codes
			/// equal those of the initialization group.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/utils/CONST$RESULTS_PROVISIONING_NEWCARD", typeof (CONST.RESULTS_PROVISIONING_NEWCARD));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected RESULTS_PROVISIONING_NEWCARD (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register (".ctor", "(Lsibs/hcesdk/implementlib/utils/CONST;)V", "")]
			public unsafe RESULTS_PROVISIONING_NEWCARD (CONST __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				string signature = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
				if (Handle != IntPtr.Zero)
					return;
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : __self.Handle);
					JniObjectReference reference = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
					SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
					// FinishCreateInstance gets the same signature and args as
					// StartCreateInstance, so both must describe the same Java constructor.
					_members.InstanceMethods.FinishCreateInstance (signature, this, args);
				} finally {
					GC.KeepAlive (__self);
				}
			}
		}

		/// <summary>
		/// Card selection results: Ok 0, WrongState 1, CardNotFound 2. CardNotFound is also 2 in
		/// RESULTS_UPDATE_CARD_DATA but 3 in RESULTS_DELETECARD.
		/// </summary>
		[Register ("lorderio/hcesdk/implementlib/utils/CONST$RESULTS_SELECT_CARD_FOR_PAYMENT", DoNotGenerateAcw = true)]
		public class RESULTS_SELECT_CARD_FOR_PAYMENT : Java.Lang.Object {
			[Register ("CARD_NOT_FOUND")]
			public const int CardNotFound = 2;
			[Register ("OK")]
			public const int Ok = 0;
			[Register ("WRONG_STATE")]
			public const int WrongState = 1;

			static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/utils/CONST$RESULTS_SELECT_CARD_FOR_PAYMENT", typeof (CONST.RESULTS_SELECT_CARD_FOR_PAYMENT));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected RESULTS_SELECT_CARD_FOR_PAYMENT (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register (".ctor", "(Lsibs/hcesdk/implementlib/utils/CONST;)V", "")]
			public unsafe RESULTS_SELECT_CARD_FOR_PAYMENT (CONST __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				string signature = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
				if (Handle != IntPtr.Zero)
					return;
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					// When __self is null, IntPtr.Zero goes to Java as a null outer reference.
					args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : __self.Handle);
					JniObjectReference reference = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
					SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (signature, this, args);
				} finally {
					// This is in finally, so __self stays reachable even if construction throws
					// partway through.
					GC.KeepAlive (__self);
				}
			}
		}

		/// <summary>
		/// Results 0 to 4, in the order Ok, WrongState, UpdateError, UpdateWrongReqid,
		/// CardUpdateIncomplete. Only 0 is Ok, so a test against Ok alone treats
		/// CardUpdateIncomplete 4 as not Ok.
		/// </summary>
		[Register ("lorderio/hcesdk/implementlib/utils/CONST$RESULTS_UPDATETOKENSERVICE", DoNotGenerateAcw = true)]
		public class RESULTS_UPDATETOKENSERVICE : Java.Lang.Object {
			[Register ("CARD_UPDATE_INCOMPLETE")]
			public const int CardUpdateIncomplete = 4;
			[Register ("OK")]
			public const int Ok = 0;
			[Register ("UPDATE_ERROR")]
			public const int UpdateError = 2;
			[Register ("UPDATE_WRONG_REQID")]
			public const int UpdateWrongReqid = 3;
			[Register ("WRONG_STATE")]
			public const int WrongState = 1;

			static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/utils/CONST$RESULTS_UPDATETOKENSERVICE", typeof (CONST.RESULTS_UPDATETOKENSERVICE));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java object that is handed to C#. No outer CONST is needed.
			/// </summary>
			protected RESULTS_UPDATETOKENSERVICE (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register (".ctor", "(Lsibs/hcesdk/implementlib/utils/CONST;)V", "")]
			public unsafe RESULTS_UPDATETOKENSERVICE (CONST __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				string signature = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
				// An early return leaves the wrapper bound to the Java object that was already
				// attached.
				if (Handle != IntPtr.Zero)
					return;
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : __self.Handle);
					JniObjectReference reference = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
					SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (signature, this, args);
				} finally {
					GC.KeepAlive (__self);
				}
			}
		}

		/// <summary>
		/// Card data update results 0 to 5: Ok, WrongState, CardNotFound, UnknownDe, DeWrongLen,
		/// CardCvmLimitOutOfRange. DeWrongLen is 4 here, while CardDeWrongLen in STATUS_CARD_SYNC
		/// is 9, so codes with similar names in different groups are not interchangeable.
		/// </summary>
		[Register ("lorderio/hcesdk/implementlib/utils/CONST$RESULTS_UPDATE_CARD_DATA", DoNotGenerateAcw = true)]
		public class RESULTS_UPDATE_CARD_DATA : Java.Lang.Object {
			[Register ("CARD_CVM_LIMIT_OUT_OF_RANGE")]
			public const int CardCvmLimitOutOfRange = 5;
			[Register ("CARD_NOT_FOUND")]
			public const int CardNotFound = 2;
			[Register ("DE_WRONG_LEN")]
			public const int DeWrongLen = 4;
			[Register ("OK")]
			public const int Ok = 0;
			[Register ("UNKNOWN_DE")]
			public const int UnknownDe = 3;
			[Register ("WRONG_STATE")]
			public const int WrongState = 1;

			static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/utils/CONST$RESULTS_UPDATE_CARD_DATA", typeof (CONST.RESULTS_UPDATE_CARD_DATA));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected RESULTS_UPDATE_CARD_DATA (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register (".ctor", "(Lsibs/hcesdk/implementlib/utils/CONST;)V", "")]
			public unsafe RESULTS_UPDATE_CARD_DATA (CONST __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				string signature = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
				if (Handle != IntPtr.Zero)
					return;
				try {
					// Storage for one argument, released when the constructor returns.
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : __self.Handle);
					JniObjectReference reference = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
					SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (signature, this, args);
				} finally {
					GC.KeepAlive (__self);
				}
			}
		}

		/// <summary>
		/// Only Ok 0 is defined, so any other value reported for this group has no name on the C#
		/// side.
		/// </summary>
		[Register ("lorderio/hcesdk/implementlib/utils/CONST$RESULTS_HCE_COMMON", DoNotGenerateAcw = true)]
		public class RESULTS_HCE_COMMON : Java.Lang.Object {
			[Register ("OK")]
			public const int Ok = 0;

			static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/utils/CONST$RESULTS_HCE_COMMON", typeof (CONST.RESULTS_HCE_COMMON));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Even this one-constant class keeps the wrapping constructor, so an existing Java
			/// RESULTS_HCE_COMMON can be exposed in C#.
			/// </summary>
			protected RESULTS_HCE_COMMON (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register (".ctor", "(Lsibs/hcesdk/implementlib/utils/CONST;)V", "")]
			public unsafe RESULTS_HCE_COMMON (CONST __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The outer CONST is still part of the Java constructor signature, even though
				// this class holds a single constant.
				string signature = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
				if (Handle != IntPtr.Zero)
					return;
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : __self.Handle);
					JniObjectReference reference = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
					SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (signature, this, args);
				} finally {
					GC.KeepAlive (__self);
				}
			}
		}


		/// <summary>
		/// Values 0 to 2 all have Ok in their names (Ok, OkNocards, OkNoselected), and CardNotFound
		/// is 3. A test for == Ok alone leaves out OkNocards and OkNoselected.
		/// </summary>
		[Register ("lorderio/hcesdk/implementlib/utils/CONST$RESULTS_DELETECARD", DoNotGenerateAcw = true)]
		public class RESULTS_DELETECARD : Java.Lang.Object {
			[Register ("CARD_NOT_FOUND")]
			public const int CardNotFound = 3;
			[Register ("OK")]
			public const int Ok = 0;
			[Register ("OK_NOCARDS")]
			public const int OkNocards = 1;
			[Register ("OK_NOSELECTED")]
			public const int OkNoselected = 2;

			static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/utils/CONST$RESULTS_DELETECARD", typeof (CONST.RESULTS_DELETECARD));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected RESULTS_DELETECARD (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register (".ctor", "(Lsibs/hcesdk/implementlib/utils/CONST;)V", "")]
			public unsafe RESULTS_DELETECARD (CONST __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				string signature = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
				if (Handle != IntPtr.Zero)
					return;
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : __self.Handle);
					JniObjectReference reference = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
					SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
					// Same order as in every nested constructor: start, bind the handle, then
					// finish.
					_members.InstanceMethods.FinishCreateInstance (signature, this, args);
				} finally {
					GC.KeepAlive (__self);
				}
			}
		}


		/// <summary>
		/// Only two results: Ok 0 and WrongState 1.
		/// </summary>
		[Register ("lorderio/hcesdk/implementlib/utils/CONST$RESULTS_NFC", DoNotGenerateAcw = true)]
		public class RESULTS_NFC : Java.Lang.Object {
			[Register ("OK")]
			public const int Ok = 0;
			[Register ("WRONG_STATE")]
			public const int WrongState = 1;

			/// <summary>
			/// JNI name CONST$RESULTS_NFC, resolved once and shared by every RESULTS_NFC.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/utils/CONST$RESULTS_NFC", typeof (CONST.RESULTS_NFC));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected RESULTS_NFC (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register (".ctor", "(Lsibs/hcesdk/implementlib/utils/CONST;)V", "")]
			public unsafe RESULTS_NFC (CONST __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				string signature = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
				if (Handle != IntPtr.Zero)
					return;
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					// Only the handle of __self is stored, not the object itself.
					args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : __self.Handle);
					JniObjectReference reference = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
					SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (signature, this, args);
				} finally {
					GC.KeepAlive (__self);
				}
			}
		}

		/// <summary>
		/// Holds string keys rather than numeric codes. The Register name is the Java field name
		/// and the const value is the key text, and the two differ: for example, the field amount
		/// holds HCE_AMOUNT. A bundle lookup must use the value.
		/// </summary>
		[Register ("lorderio/hcesdk/implementlib/utils/CONST$BUNDLE_KEYS", DoNotGenerateAcw = true)]
		public class BUNDLE_KEYS : Java.Lang.Object {
			[Register ("amount")]
			public const string Amount = "HCE_AMOUNT";
			[Register ("amountString")]
			public const string AmountString = "HCE_AMOUNTSTRING";
			[Register ("callback_type")]
			public const string CallbackType = "HCE_CALLBACKTYPE";
			[Register ("cardImage")]
			public const string CardImage = "HCE_CARDIMAGE";
			[Register ("cardNumber")]
			public const string CardNumber = "HCE_CARDNUMBER";
			[Register ("currencycode")]
			public const string Currencycode = "HCE_CURRENCYCODE";
			[Register ("dataInfo")]
			public const string DataInfo = "HCE_DATAINFO";
			[Register ("have_resources")]
			public const string HaveResources = "HCE_HAVE_RESOURCES";
			[Register ("message_info")]
			public const string MessageInfo = "HCE_MESSAGEINFO";
			[Register ("secondTapTime")]
			public const string SecondTapTime = "HCE_SECONDTAPTIME";
			/// <summary>
			/// The value HCE_TERMINATEDPAYMENT is not built from the field name statusFinishPayment
			/// or from the C# name, so match on the value itself.
			/// </summary>
			[Register ("statusFinishPayment")]
			public const string StatusFinishPayment = "HCE_TERMINATEDPAYMENT";
			[Register ("type_info")]
			public const string TypeInfo = "HCE_TYPEINFO";

			static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/utils/CONST$BUNDLE_KEYS", typeof (CONST.BUNDLE_KEYS));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected BUNDLE_KEYS (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register (".ctor", "(Lsibs/hcesdk/implementlib/utils/CONST;)V", "")]
			public unsafe BUNDLE_KEYS (CONST __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Unlike the key strings above, this signature is built at run time on every
				// construction.
				string signature = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
				if (Handle != IntPtr.Zero)
					return;
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : __self.Handle);
					JniObjectReference reference = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
					SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (signature, this, args);
				} finally {
					GC.KeepAlive (__self);
				}
			}
		}

		/// <summary>
		/// Card states: Selectable 0, Selected 1, Initiated 2. Because 0 is Selectable, an int left
		/// at its default reads as Selectable rather than as no state.
		/// </summary>
		[Register ("lorderio/hcesdk/implementlib/utils/CONST$CARDSTATES", DoNotGenerateAcw = true)]
		public class CARDSTATES : Java.Lang.Object {
			[Register ("INITIATED")]
			public const int Initiated = 2;
			[Register ("SELECTABLE")]
			public const int Selectable = 0;
			[Register ("SELECTED")]
			public const int Selected = 1;

			static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/utils/CONST$CARDSTATES", typeof (CONST.CARDSTATES));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected CARDSTATES (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register (".ctor", "(Lsibs/hcesdk/implementlib/utils/CONST;)V", "")]
			public unsafe CARDSTATES (CONST __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				string signature = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
				if (Handle != IntPtr.Zero)
					return;
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : __self.Handle);
					JniObjectReference reference = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
					SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (signature, this, args);
				} finally {
					GC.KeepAlive (__self);
				}
			}
		}

		/// <summary>
		/// Seven codes, 0 to 6, with no gaps.
		/// </summary>
		[Register ("lorderio/hcesdk/implementlib/utils/CONST$ENVIRONMENT", DoNotGenerateAcw = true)]
		public class ENVIRONMENT : Java.Lang.Object {
			[Register ("CER")]
			public const int Cer = 2;
			[Register ("DESVS")]
			public const int Desvs = 6;
			[Register ("DEV")]
			public const int Dev = 1;
			/// <summary>
			/// Prd is 0, so an int left at its default selects Prd.
			/// </summary>
			[Register ("PRD")]
			public const int Prd = 0;
			[Register ("QLY")]
			public const int Qly = 3;
			[Register ("TSTLX")]
			public const int Tstlx = 5;
			[Register ("TSTVS")]
			public const int Tstvs = 4;

			static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/utils/CONST$ENVIRONMENT", typeof (CONST.ENVIRONMENT));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an ENVIRONMENT object that already exists on the Java side.
			/// </summary>
			protected ENVIRONMENT (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register (".ctor", "(Lsibs/hcesdk/implementlib/utils/CONST;)V", "")]
			public unsafe ENVIRONMENT (CONST __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				string signature = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
				if (Handle != IntPtr.Zero)
					return;
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : __self.Handle);
					JniObjectReference reference = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
					SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (signature, this, args);
				} finally {
					GC.KeepAlive (__self);
				}
			}
		}

		/// <summary>
		/// States 0 to 3: Installed, Activated, Provisioned, NfcDisabled. A comparison such as
		/// &gt;= Provisioned would also match NfcDisabled 3.
		/// </summary>
		[Register ("lorderio/hcesdk/implementlib/utils/CONST$HCE_STATES", DoNotGenerateAcw = true)]
		public class HCE_STATES : Java.Lang.Object {
			[Register ("ACTIVATED")]
			public const int Activated = 1;
			[Register ("INSTALLED")]
			public const int Installed = 0;
			[Register ("NFC_DISABLED")]
			public const int NfcDisabled = 3;
			[Register ("PROVISIONED")]
			public const int Provisioned = 2;

			static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/utils/CONST$HCE_STATES", typeof (CONST.HCE_STATES));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected HCE_STATES (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register (".ctor", "(Lsibs/hcesdk/implementlib/utils/CONST;)V", "")]
			public unsafe HCE_STATES (CONST __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				string signature = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
				if (Handle != IntPtr.Zero)
					return;
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : __self.Handle);
					JniObjectReference reference = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
					SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (signature, this, args);
				} finally {
					GC.KeepAlive (__self);
				}
			}
		}

		/// <summary>
		/// Mixes integer request types with string constants in one class.
		/// </summary>
		[Register ("lorderio/hcesdk/implementlib/utils/CONST$RESPONSE_REQUEST_SYNC", DoNotGenerateAcw = true)]
		public class RESPONSE_REQUEST_SYNC : Java.Lang.Object {
			/// <summary>
			/// The integer request types run from 0 to 5 with no gaps, but they are declared in
			/// alphabetical order, not numeric order.
			/// </summary>
			[Register ("GETSTATUSHCEANDCARDS")]
			public const int Getstatushceandcards = 2;
			[Register ("HCEINITIALIZATION")]
			public const int Hceinitialization = 0;
			[Register ("HCEPROVISIONINGNEWCARD")]
			public const int Hceprovisioningnewcard = 3;
			/// <summary>
			/// These three strings equal their own Java field names, unlike the keys in
			/// BUNDLE_KEYS.
			/// </summary>
			[Register ("OBJECT")]
			public const string Object = "OBJECT";
			[Register ("RESPONSE")]
			public const string Response = "RESPONSE";
			[Register ("TYPE")]
			public const string Type = "TYPE";
			[Register ("UICARDSSYNCHRONISATION")]
			public const int Uicardssynchronisation = 4;
			[Register ("UPDATECARDDATA")]
			public const int Updatecarddata = 1;
			[Register ("USERAUTHENTICATED")]
			public const int Userauthenticated = 5;

			static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/utils/CONST$RESPONSE_REQUEST_SYNC", typeof (CONST.RESPONSE_REQUEST_SYNC));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Inside this class, a bare Type or Object means the string constants declared above,
			/// so this return type must stay written as System.Type.
			/// </summary>
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected RESPONSE_REQUEST_SYNC (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register (".ctor", "(Lsibs/hcesdk/implementlib/utils/CONST;)V", "")]
			public unsafe RESPONSE_REQUEST_SYNC (CONST __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				string signature = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
				if (Handle != IntPtr.Zero)
					return;
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : __self.Handle);
					JniObjectReference reference = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
					SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (signature, this, args);
				} finally {
					GC.KeepAlive (__self);
				}
			}
		}

		/// <summary>
		/// Payment outcomes: PaymentSuccessfulOnSdk 0, Payment2NdTap 1, PaymentUnsuccessful 2.
		/// Value 1 is neither the success code nor the failure code.
		/// </summary>
		[Register ("lorderio/hcesdk/implementlib/utils/CONST$TRANSACTIONCONCLUSION", DoNotGenerateAcw = true)]
		public class TRANSACTIONCONCLUSION : Java.Lang.Object {
			[Register ("PAYMENT_2_ND_TAP")]
			public const int Payment2NdTap = 1;
			[Register ("PAYMENT_SUCCESSFUL_ON_SDK")]
			public const int PaymentSuccessfulOnSdk = 0;
			[Register ("PAYMENT_UNSUCCESSFUL")]
			public const int PaymentUnsuccessful = 2;

			static readonly JniPeerMembers _members = new XAPeerMembers ("lorderio/hcesdk/implementlib/utils/CONST$TRANSACTIONCONCLUSION", typeof (CONST.TRANSACTIONCONCLUSION));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected TRANSACTIONCONCLUSION (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register (".ctor", "(Lsibs/hcesdk/implementlib/utils/CONST;)V", "")]
			public unsafe TRANSACTIONCONCLUSION (CONST __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				string signature = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
				if (Handle != IntPtr.Zero)
					return;
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : __self.Handle);
					JniObjectReference reference = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
					SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (signature, this, args);
				} finally {
					// __self is never stored in this wrapper, so once this runs the outer CONST
					// can be collected independently.
					GC.KeepAlive (__self);
				}
			}
		}
	}
}
