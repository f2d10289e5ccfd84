using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace Lorderio.Hcesdk.Implementlib
{
	/// <summary>
	/// Holds state codes 0 to 11 and two text ids per state. For example, MessagePaymentSecondTap
	/// is 3, and its ids are "pst_s" and "pst". Every member is a const, so C# callers compile the
	/// number or string into their own code. An edit here only reaches code that is rebuilt. The
	/// Java class keeps its own values, so both sides must be changed together.
	/// </summary>
	[Register("lorderio/hcesdk/implementlib/HCEMessageType", DoNotGenerateAcw = true)]
	public class HCEMessageType : Java.Lang.Object
	{
    /**
     * State - MESSAGE_GET_PIN_DIGEST
     * This state is set when the SDK need to get the pin digest.
     */
    [Register("MESSAGE_GET_PIN_DIGEST")]
    public const int MessageGetPinDigest = 0;

    /**
     * State - MESSAGE_PAYMENT_INITIATED
     * This state is set when the SDK inited a payment.
     */
    [Register("MESSAGE_PAYMENT_INITIATED")]
    public const int MessagePaymentInitiated = 1;

    /**
     * State - MESSAGE_PAYMENT_SUCCESS
     * This state is set when the SDK nade an payment successfully.
     */
    [Register("MESSAGE_PAYMENT_SUCCESS")]
    public const int MessagePaymentSuccess = 2;

    /**
     * State - MESSAGE_PAYMENT_SECOND_TAP
     * This state is set when the SDK receive the second tap message.
     */
    [Register("MESSAGE_PAYMENT_SECOND_TAP")]
    public const int MessagePaymentSecondTap = 3;

    /**
     * State - MESSAGE_PAYMENT_UNSUCCESS
     * This state is set when the SDK got an unsuccessfull payment.
     */
    [Register("MESSAGE_PAYMENT_UNSUCCESS")]
    public const int MessagePaymentUnsuccess = 4;

    /**
     * State - MESSAGE_DOESNT_HAVE_CARDS_WITH_PAYMENT_CONTACTLESS
     * This state is set when the SDK didn't have any cards eligiblen for payments.
     */
    [Register("MESSAGE_DOESNT_HAVE_CARDS_WITH_PAYMENT_CONTACTLESS")]
    public const int MessageDoesntHaveCardsWithPaymentContactless = 5;

    /**
     * State - MESSAGE_DOESNT_HAVE_DEFAULT_CARD_FOR_PAYMENTS_CONTACLESS
     * This state is set when the SDK didn't have the default card activated.
     */
    [Register("MESSAGE_DOESNT_HAVE_DEFAULT_CARD_FOR_PAYMENTS_CONTACLESS")]
    public const int MessageDoesntHaveDefaultCardForPaymentsContacless = 6;

    /**
     * State - MESSAGE_REQUEST_CONNECTIVITY
     * This state is set when the SDK need to request to get the connectivity state.
     */
    [Register("MESSAGE_REQUEST_CONNECTIVITY")]
    public const int MessageRequestConnectivity = 7;

    /**
     * State - MESSAGE_APDU_ERROR_PAYMENT_WITH_SCREEN_LOCK
     * This state is set when the SDK received an error due to screenlock state.
     */
    [Register("MESSAGE_APDU_ERROR_PAYMENT_WITH_SCREEN_LOCK")]
    public const int MessageApduErrorPaymentWithScreenLock = 8;

    /**
     * State - MESSAGE_POS_DOESNT_SUPPORT_MB_CONTACTLESS
     * This state is set when the SDK got an error from the pos.
     */
    [Register("MESSAGE_POS_DOESNT_SUPPORT_MB_CONTACTLESS")]
    public const int MessagePosDoesntSupportMbContactless = 9;

    /**
     * State - MESSAGE_DEACTIVED_APDU_CHANGE_HOST
     * This state is set when the apdu deactivared and the SDK need to tell the user.
     * This happens when the user change the MB to another turned aplication.
     */
    [Register("MESSAGE_DEACTIVED_APDU_CHANGE_HOST")]
    public const int MessageDeactivedApduChangeHost = 10;

    /**
     * State - MESSAGE_DEACTIVED_APDU_DISCONNECTED
     * This state is set when the NFC deactivares due to loss of communication with the pos.
     */
    [Register("MESSAGE_DEACTIVED_APDU_DISCONNECTED")]
    public const int MessageDeactivedApduDisconnected = 11;



    /// <summary>
    /// Text ids come in pairs, one pair per state, with the second name ending in S. Each Register
    /// name must equal the Java field name exactly. No code here maps a numeric state to its ids,
    /// so a new state needs a new code and a new pair added by hand.
    /// </summary>
    [Register("ID_MESSAGE_GET_PIN_DIGEST")]
    public const string IdMessageGetPinDigest = "gpd_s";
    //Id to show when the user need needs to introduce the pin.
    [Register("ID_MESSAGE_GET_PIN_DIGEST_S")]
    public const string IdMessageGetPinDigestS = "gpd";
    //Id to show when the user need needst to introduce the pin.In the next retries.

    [Register("ID_MESSAGE_PAYMENT_INITIATED")]
    public const string IdMessagePaymentInitiated = "pi_s";
    //Id to show when a new payment was initiated.
    [Register("ID_MESSAGE_PAYMENT_INITIATED_S")]
    public const string IdMessagePaymentInitiatedS = "pi";
    //Id to show when a new payment was initiated and show in an textView.

    [Register("ID_MESSAGE_PAYMENT_SUCCESS")]
    public const string IdMessagePaymentSuccess = "ps_s";
    //Id to show when the user payment has ended successfuly.
    [Register("ID_MESSAGE_PAYMENT_SUCCESS_S")]
    public const string IdMessagePaymentSuccessS = "ps";
    //Id to show when the user payment has ended successfuly for a textview.

    [Register("ID_MESSAGE_PAYMENT_SECOND_TAP")]
    public const string IdMessagePaymentSecondTap = "pst_s";
    //Id to show when the user need needs to make the second pay tap.
    [Register("ID_MESSAGE_PAYMENT_SECOND_TAP_S")]
    public const string IdMessagePaymentSecondTapS = "pst";
    //Id to show when the user need needs to make the second pay tap for a textview.

    [Register("ID_MESSAGE_PAYMENT_UNSUCCESS")]
    public const string IdMessagePaymentUnsuccess = "pun_s";
    //Id to show when the user payment has ended Unsuccesfully.
    [Register("ID_MESSAGE_PAYMENT_UNSUCCESS_S")]
    public const string IdMessagePaymentUnsuccessS = "pun";
    //Id to show when the user payment has ended Unsuccesfully for a textview.

    [Register("ID_MESSAGE_DOESNT_HAVE_CARDS_WITH_PAYMENT_CONTACTLESS")]
    public const string IdMessageDoesntHaveCardsWithPaymentContactless = "dhcwpc_s";
    //Id to show when the card don't has cards eligiblen for payment with contacless.
    [Register("ID_MESSAGE_DOESNT_HAVE_CARDS_WITH_PAYMENT_CONTACTLESS_S")]
    public const string IdMessageDoesntHaveCardsWithPaymentContactlessS = "dhcwpc";
    //Id to show when the card don't has cards eligiblen for payment with contacless for a textview.

    [Register("ID_MESSAGE_DOESNT_HAVE_DEFAULT_CARD_FOR_PAYMENTS_CONTACLESS")]
    public const string IdMessageDoesntHaveDefaultCardForPaymentsContacless = "dhdcfpc_s";
    //Id to show when the card don't has the default card for payment with contacless.
    [Register("ID_MESSAGE_DOESNT_HAVE_DEFAULT_CARD_FOR_PAYMENTS_CONTACLESS_S")]
    public const string IdMessageDoesntHaveDefaultCardForPaymentsContaclessS = "dhdcfpc";
    //Id to show when the card don't has the default card for payment with contacless for a textview.

    [Register("ID_MESSAGE_REQUEST_CONNECTIVITY")]
    public const string IdMessageRequestConnectivity = "rc_s";
    //Id to show when the SDK needs to request to get the connectivity state.
    [Register("ID_MESSAGE_REQUEST_CONNECTIVITY_S")]
    public const string IdMessageRequestConnectivityS = "rc_s";
    //Id to show when the SDK needs to request to get the connectivity state for a textview.

    [Register("ID_MESSAGE_APDU_ERROR_PAYMENT_WITH_SCREEN_LOCK")]
    public const string IdMessageApduErrorPaymentWithScreenLock = "aepwsl_s";
    //Id to show when an error wish screen lock appeared in the payment.
    [Register("ID_MESSAGE_APDU_ERROR_PAYMENT_WITH_SCREEN_LOCK_S")]
    public const string IdMessageApduErrorPaymentWithScreenLockS = "aepwsl";
    //Id to show when an error wish screen lock appeared in the payment. In a textview.

    [Register("ID_MESSAGE_POS_DOESNT_SUPPORT_MB_CONTACTLESS")]
    public const string IdMessagePosDoesntSupportMbContactless = "pdsmbc_s";
    //Id to show when an error from the pos appeared in the payment.
    [Register("ID_MESSAGE_POS_DOESNT_SUPPORT_MB_CONTACTLESS_S")]
    public const string IdMessagePosDoesntSupportMbContactlessS = "pdsmbc";
    //Id to show when an error from the pos appeared in the payment. In a textview.

    [Register("ID_MESSAGE_DEACTIVED_APDU_CHANGE_HOST")]
    public const string IdMessageDeactivedApduChangeHost = "dach_s";
    //Id to show when an error of deactived apdu appeared in the payment due to the changing host.
    [Register("ID_MESSAGE_DEACTIVED_APDU_CHANGE_HOST_S")]
    public const string IdMessageDeactivedApduChangeHostS = "dach";
    //Id to show when an error of deactived apdu appeared in the payment due to the changing host. In a textview.

    [Register("ID_MESSAGE_DEACTIVED_APDU_DISCONNECTED")]
    public const string IdMessageDeactivedApduDisconnected = "dad_s";
    //Id to show when an error of deactived apdu appeared in the payment due to the loss of communication.
    [Register("ID_MESSAGE_DEACTIVED_APDU_DISCONNECTED_S")]
    public const string IdMessageDeactivedApduDisconnectedS = "dad";
    //Id to show when an error of deactived apdu appeared in the payment due to the loss of communication. In a textview.

		private static readonly JniPeerMembers _members = new XAPeerMembers("lorderio/hcesdk/implementlib/HCEMessageType", typeof(HCEMessageType));

		/// <summary>
		/// JNI handle of the Java class. It is shared by all instances, not owned by any one of
		/// them.
		/// </summary>
		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists. Removing it
		/// makes that wrapping fail at runtime.
		/// </summary>
		protected HCEMessageType(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java object and binds this peer to it.
		/// </summary>
		[Register(".ctor", "()V", "")]
		public unsafe HCEMessageType() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when this peer is being activated for an existing Java object.
			// Going on would create a second Java object for the same peer.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() rather than the base type lets a C# subclass allocate its own Java class.
			JniObjectReference instance = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
			// The handle must be set before FinishCreateInstance, which runs the Java "()V"
			// constructor on this object.
			SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
			// If the Java constructor throws, the handle stays set from the line above.
			_members.InstanceMethods.FinishCreateInstance("()V", this, null);
		}
	}
}
