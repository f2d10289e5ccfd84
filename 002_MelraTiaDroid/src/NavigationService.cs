/*
 * Turns navigation requests from the shared core into Android screen changes. Most methods build
 * an Intent for one activity type, using the application's current activity as context, and start
 * it through StartActivityWithFlagsFor, which always adds SingleTop plus any flags the caller
 * passes. Menu-level screens are fragments instead: ReplaceNavigationDrawerFragment swaps them in
 * when the drawer is the current activity, and the drawer is reopened otherwise. Multi-step flows
 * are moved by calling PushNextStep or PopCurrentStep on the current activity when it has the
 * expected type. Challenge and disclaimer callbacks travel through static fields on
 * FinishBlockStatic, and popups are tracked in instance fields and two flags that only LogOut
 * clears.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Support.V4.App;
using Android.Text;
using Android.Views;
using Android.Widget;
using Plugin.CurrentActivity;
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Core;
using MelraTia.Core.Application;
using MelraTia.Core.Models;
using MelraTia.Droid.Activities;
using MelraTia.Droid.Activities.App2App;
using MelraTia.Droid.Activities.ObsaBex;
using MelraTia.Droid.Activities.ObsaBex.CAPLiquidation;
using MelraTia.Droid.Activities.ObsaBex.CAPRevoke;
using MelraTia.Droid.Activities.TorvaBex;
using MelraTia.Droid.Activities.TorvaBex.PinChange.CardOperations.QrCodeConsult;
using MelraTia.Droid.Activities.TorvaBex.PinChange.CardOperations.QrCodeCreated;
using MelraTia.Droid.Activities.TorvaBex.PinChange.CardOperations.SubscriptionManagement;
using MelraTia.Droid.Activities.TorvaBex.PinChange.TeensList.QrCodeConsult;
using MelraTia.Droid.Activities.TorvaBex.PinChange.TeensList.QrCodeCreated;
using MelraTia.Droid.Activities.TorvaBex.PinChange.TeensList.SubscriptionManagement;
using MelraTia.Droid.Activities.TorvaBex.QrCode;
using MelraTia.Droid.Activities.TorvaBex.QrCode.CardOperations;
using MelraTia.Droid.Activities.TorvaBex.QrCode.TeensList;
using MelraTia.Droid.Activities.TorvaBex.Subscription;
using MelraTia.Droid.Activities.TorvaBex.Subscription.CardOperations;
using MelraTia.Droid.Activities.TorvaBex.Subscription.TeensList;
using MelraTia.Droid.Activities.TorvaBex.SubscriptionManagement;
using MelraTia.Droid.Activities.TorvaBex.SubscriptionManagement.CardOperations;
using MelraTia.Droid.Activities.TorvaBex.SubscriptionManagement.TeensList;
using MelraTia.Droid.Activities.Cards;
using MelraTia.Droid.Activities.Cards.VirtualCards.ChangePin;
using MelraTia.Droid.Activities.Cards.VirtualCards.VCOperations;
using MelraTia.Droid.Activities.Cmd;
using MelraTia.Droid.Activities.Cmd.ACVCPin;
using MelraTia.Droid.Activities.Cmd.CmdError;
using MelraTia.Droid.Activities.Cmd.ContactUser;
using MelraTia.Droid.Activities.Cmd.PhysicalCardRequest;
using MelraTia.Droid.Activities.Cmd.PhysicalCardRequest.Success;
using MelraTia.Droid.Activities.Cmd.VirtualCardRequest;
using MelraTia.Droid.Activities.DocumentViewer;
using MelraTia.Droid.Activities.DocumentViewer.Cap;
using MelraTia.Droid.Activities.DocumentViewer.Cat;
using MelraTia.Droid.Activities.DocumentViewer.Cmd;
using MelraTia.Droid.Activities.DocumentViewer.DpNet;
using MelraTia.Droid.Activities.DocumentViewer.Mp;
using MelraTia.Droid.Activities.DPNet;
using MelraTia.Droid.Activities.DPNet.Error;
using MelraTia.Droid.Activities.DPNet.Liquidation;
using MelraTia.Droid.Activities.DPNet.Liquidation.Partial;
using MelraTia.Droid.Activities.DPNet.Liquidation.Total;
using MelraTia.Droid.Activities.ValmeLix;
using MelraTia.Droid.Activities.MyProject;
using MelraTia.Droid.Activities.MyProject.MpCategory;
using MelraTia.Droid.Activities.MyProject.MpConfirmation;
using MelraTia.Droid.Activities.MyProject.MpLiquidation.MpAccountLiquidation.PartialLiquidation;
using MelraTia.Droid.Activities.MyProject.MpLiquidation.MpAccountLiquidation.TotalLiquidation;
using MelraTia.Droid.Activities.MyProject.MpManagementComplete;
using MelraTia.Droid.Activities.MyProject.MpName;
using MelraTia.Droid.Activities.MyProject.MpObjectiveLiquidation.PartialLiquidation;
using MelraTia.Droid.Activities.MyProject.MpObjectiveLiquidation.TotalLiquidation;
using MelraTia.Droid.Activities.MyProject.MpPhoto;
using MelraTia.Droid.Activities.MyProject.MpTransfer;
using MelraTia.Droid.Activities.Payment;
using MelraTia.Droid.Activities.Subscription;
using MelraTia.Droid.Activities.Transfers;
using MelraTia.Droid.Fragments;
using MelraTia.Droid.Fragments.Cmd.Popups;
using MelraTia.Droid.Fragments.ValmeLix;
using MelraTia.Droid.Utils;
using TalbeRaApplication = MelraTia.Droid.TalbeRaApplication;
using Activity = Android.App.Activity;
using Application = Android.App.Application;
using Fragment = Android.Support.V4.App.Fragment;
using DorroVan;
using Newtonsoft.Json;
using MelraTia.Droid.Activities.CardWallet;
using ActivityFlags = Android.Content.ActivityFlags;
using Context = Android.Content.Context;
using DialogFragment = Android.Support.V4.App.DialogFragment;
using Task = System.Threading.Tasks.Task;

namespace MelraTia.Droid
{
    /// <summary>
    /// Overrides the navigation contract of BaseNavigationService for Android. It keeps only popup
    /// state of its own and reads the current activity from two places:
    /// TalbeRaApplication.Instance.CurrentActivity for starting intents, and
    /// CrossCurrentActivity.Current.Activity for type checks and step changes on flow screens.
    /// </summary>
    public class NavigationService : BaseNavigationService
    {
        /// <summary>
        /// Holds the physical card request popup shown by GoToCmdPCRPopup, so that GoBack,
        /// GoBackToDashboard and GoToCmdPCRCardList can dismiss it later. Each of them sets it back
        /// to null after dismissing.
        /// </summary>
        DialogFragment _confirmationDialog;
        /// <summary>
        /// Holds the deposit popup shown by GoToCmdDepositPopup. GoBack and GoBackToDashboard
        /// dismiss and clear it, but only while _hasPopupAppeared is true.
        /// </summary>
        DialogFragment _confirmationDepositDialog;
        /// <summary>
        /// One gate shared by the deposit and card request popups. Once either popup method sets
        /// it, neither popup is shown again until LogOut sets it back to false. It also decides
        /// whether GoBack and GoBackToDashboard try to dismiss the popups.
        /// </summary>
        bool _hasPopupAppeared;
        /// <summary>
        /// Gate for the document validation dialog. GoToDocumentValidation sets it right after the
        /// first dialog is shown, and only LogOut clears it. Until then, every later call returns
        /// an already completed task and shows nothing.
        /// </summary>
        bool _hasDocPopupAppeared;
        /// <summary>
        /// The shared core application object, filled from EvreTor.Instance by the constructor.
        /// Other members of this file reach EvreTor.Instance directly instead of going through this
        /// property.
        /// </summary>
        protected EvreTor CoreApplication { get; set; }

        /// <summary>
        /// True only when the plugin reports a current activity and that activity is not finishing.
        /// The popup methods use it, together with a type check for the drawer, to decide whether
        /// to mark a popup as shown.
        /// </summary>
        bool IsActivityAvailable() => CrossCurrentActivity.Current.Activity != null && !CrossCurrentActivity.Current.Activity.IsFinishing;

        /// <summary>
        /// Registers itself as the core's navigation service on the EvreTor singleton, so core code
        /// that navigates through EvreTor.Instance lands in this object. Creating another instance
        /// replaces that registration with the newer one.
        /// </summary>
        public NavigationService()
        {
            CoreApplication = EvreTor.Instance;
            CoreApplication.NavigationService = this;
        }

        /// <summary>
        /// NoAnimation opens the splash screen without the usual transition. SingleTop is added as
        /// well, as it is for every StartActivityWithFlagsFor call.
        /// </summary>
        public override void GoToSplashScreen()
        {
            StartActivityWithFlagsFor(typeof(SplashScreenActivity), ActivityFlags.NoAnimation);
        }
        
        /// <summary>
        /// Stacks the Ads screen with SingleTop only. An Ads screen already on top receives the
        /// intent instead of being duplicated, but one lower in the stack is not reused.
        /// </summary>
        public override void GoToAds()
        {
            StartActivityWithFlagsFor(typeof(AdsActivity));
        }
        
        /// <summary>
        /// ClearTop returns to an Ads screen already on the back stack and finishes the screens
        /// above it. With the SingleTop that StartActivityWithFlagsFor adds, that existing instance
        /// receives the intent instead of being recreated.
        /// </summary>
        public override void GoBackToAds()
        {
            StartActivityWithFlagsFor(typeof(AdsActivity), ActivityFlags.ClearTop);
        }

        /// <summary>
        /// Clears both popup flags first, so the deposit, card request and document popups can
        /// appear again after the next login. It then unwinds the back stack to the Ads screen the
        /// same way GoBackToAds does.
        /// </summary>
        public override void LogOut()
        {
            _hasPopupAppeared = false;
            _hasDocPopupAppeared = false;
            StartActivityWithFlagsFor(typeof(AdsActivity), ActivityFlags.ClearTop);
        }

        /// <summary>
        /// NoHistory keeps the subscription screen off the back stack once the user leaves it.
        /// ClearTop closes any screens above an existing instance.
        /// </summary>
        public override void GoToRegistration()
        {
            StartActivityWithFlagsFor(typeof(SubscriptionIdActivity), ActivityFlags.NoHistory | ActivityFlags.ClearTop);
        }

        /// <summary>
        /// Shares intent building with the MP, CAP and PCR challenge methods. Only this one passes
        /// title, infoMessage and hasHomeButton through; the others leave the defaults of null,
        /// null and true. The intent is started from the activity that is current at the time of
        /// the call.
        /// </summary>
        public override void GoToChallenge(
            ChallengePositionsData challengePositionsData, 
            ChallengeFinish challengeFinish,
            Action backNavigationAction,
            Action<OutputData> challengeCompletedWithSuccess,
            bool enableBackButton = false,
            Action challengeCompletedWithErrorNavigation = null,
            string title = null,
            string infoMessage = null,
            bool hasHomeButton = true)
        {
            var intent = GetChallengeIntentAndDefineActions(challengePositionsData, challengeFinish, typeof(ChallengeActivity), challengeCompletedWithSuccess, backNavigationAction, challengeCompletedWithErrorNavigation, title, infoMessage, hasHomeButton);
            TalbeRaApplication.Instance.CurrentActivity.StartActivity(intent);
        }

        /// <summary>
        /// Puts the three challenge positions and the display options into the intent as extras.
        /// The callbacks cannot be carried by an intent, so they go into static fields of
        /// FinishBlockStatic for the challenge screen to read. Because those fields are static,
        /// starting a second challenge replaces the callbacks of the first. A null
        /// challengePositionsData throws NullReferenceException when Position1 is read, before
        /// anything is stored.
        /// </summary>
        Intent GetChallengeIntentAndDefineActions(ChallengePositionsData challengePositionsData, 
            ChallengeFinish challengeFinish,
            Type type,
            Action<OutputData> challengeCompletedWithSuccess = null,
            Action backNavigationAction = null,
            Action challengeCompletedWithErrorNavigation = null,
            string title = null,
            string infoMessage = null,
            bool hasHomeButton = true)
        {
            var challengeIntent = new Intent(TalbeRaApplication.Instance.CurrentActivity, type);
            challengeIntent.PutExtra("challengePositionsData1", challengePositionsData.Position1);
            challengeIntent.PutExtra("challengePositionsData2", challengePositionsData.Position2);
            challengeIntent.PutExtra("challengePositionsData3", challengePositionsData.Position3);
            // Title and info message may be null. They are still put as extras, so the receiving
            // screen finds the keys present with null values.
            challengeIntent.PutExtra("challengeTitle", title);
            challengeIntent.PutExtra("infoMessage", infoMessage);
            challengeIntent.PutExtra("hasHomeButton", hasHomeButton);
            
            // All four callbacks are assigned before the intent is returned and started, so they
            // are in place when the challenge screen looks for them. Null callbacks are stored as
            // null and overwrite earlier ones.
            FinishBlockStatic.ChallengeFinish = challengeFinish;
            FinishBlockStatic.ChallengeCompletedWithSuccess = challengeCompletedWithSuccess;
            FinishBlockStatic.ChallengeCompletedWithErrorNavigation = challengeCompletedWithErrorNavigation;
            FinishBlockStatic.BackNavigationAction = backNavigationAction;
            // OR-ing with the current Flags keeps any flags already on the intent and adds
            // SingleTop. A challenge screen already on top therefore receives the intent rather
            // than a second copy being stacked.
            challengeIntent.SetFlags(challengeIntent.Flags | ActivityFlags.SingleTop);

            return challengeIntent;
        }

        /// <summary>
        /// Passes both identifiers as string extras under fixed keys that the confirmation screen
        /// must read. No launch flags are set, so each call stacks a new confirmation screen.
        /// </summary>
        public override void GoToSMSCodeConfirmation(string subscriptionID, string deviceID)
        {
            var intent = new Intent(TalbeRaApplication.Instance.CurrentActivity, typeof(SMSConfirmationActivity));
            intent.PutExtra("subscriptionID", subscriptionID);
            intent.PutExtra("deviceID", deviceID);

            TalbeRaApplication.Instance.CurrentActivity.StartActivity(intent);
        }

        /// <summary>
        /// The savePin extra is added only when savePin is true; otherwise the intent carries no
        /// such key. SingleTop makes a login screen already on top take the intent instead of a
        /// duplicate being opened.
        /// </summary>
        public override void GoToLogin(bool sessionExpires = false, bool savePin = false)
        {
            var intent = new Intent(TalbeRaApplication.Instance.CurrentActivity, typeof(LoginActivity));

            if (savePin)
            {
                intent.PutExtra("savePin", true);
            }

            intent.AddFlags(ActivityFlags.SingleTop);

            TalbeRaApplication.Instance.CurrentActivity.StartActivity(intent);
        }

        /// <summary>
        /// Both callbacks go into FinishBlockStatic before the disclaimer screen is started, so
        /// they are already set when that screen reads them. A later call overwrites them,
        /// including with null.
        /// </summary>
        public override void GoToDisclaimer(Func<Task<OutputData>> callAfterLogin, Action callIfSignContractRejected)
        {
            FinishBlockStatic.CallAfterLogin = callAfterLogin;
            FinishBlockStatic.CallIfSignContractRejected = callIfSignContractRejected;
            StartActivityWithFlagsFor(typeof(DisclaimerActivity), ActivityFlags.SingleTop);
        }

        /// <summary>
        /// Opens the drawer activity, then resets the menu selection kept on the EvreTor singleton
        /// to MenuItem.Default. GoToDashboard, GoBackToCwRoot and GoBackToRootFromA2A all end here.
        /// </summary>
        public override void GoToMainMenu()
        {
            GoToNavigationDrawer();
            EvreTor.Instance.CurrentMenuItem = MenuItem.Default;
        }

        /// <summary>
        /// Finish only asks Android to close the current activity; the same object still serves as
        /// the Intent context and starts the drawer. SingleTop together with ClearTop reuses a
        /// drawer instance already on the stack and closes everything above it. Unlike
        /// GoToMainMenu, this leaves the stored menu selection unchanged.
        /// </summary>
        void GoToNavigationDrawer()
        {
            TalbeRaApplication.Instance.CurrentActivity.Finish();
            var intent = new Intent(TalbeRaApplication.Instance.CurrentActivity, typeof(NavigationDrawerActivity));
            intent.AddFlags(ActivityFlags.SingleTop | ActivityFlags.ClearTop);
            TalbeRaApplication.Instance.CurrentActivity.StartActivity(intent);
        }

        public override void GoToAccountSelector()
        {
            StartActivityWithFlagsFor(typeof(AccountSelectorActivity));
        }

        /// <summary>
        /// Dismisses the two popups only while _hasPopupAppeared is true. The flag itself stays
        /// set, so those popups are not offered again. It then finishes the activity the
        /// application reports as current.
        /// </summary>
        public override void GoBack()
        {
            if (_hasPopupAppeared)
            {
                _confirmationDialog?.Dismiss();
                _confirmationDepositDialog?.Dismiss();
                _confirmationDialog = null;
                _confirmationDepositDialog = null;
            }

            // Reads the current activity through the application object; Application.Context is
            // expected to be the TalbeRaApplication.
            var activity = Application.Context as TalbeRaApplication;

            activity.CurrentActivity.Finish();
        }

        /// <summary>
        /// Behaves exactly like GoBack, including the popup cleanup.
        /// </summary>
        public override void GoBackOptional()
        {
            GoBack();
        }

        public override void GoBackToRegistration()
        {
            StartActivityWithFlagsFor(typeof(SubscriptionIdActivity), ActivityFlags.NoHistory | ActivityFlags.ClearTop);
        }
        
        /// <summary>
        /// When the drawer is the current activity, the dashboard fragment is swapped into it.
        /// Otherwise the fragment built here is dropped, and GoToMainMenu reopens the drawer and
        /// resets the menu selection.
        /// </summary>
        public override void GoToDashboard()
        {
            if (!ReplaceNavigationDrawerFragment(new NewDashboardFragment()))
            {
                GoToMainMenu();
            }
        }

        /// <summary>
        /// Does the same popup cleanup as GoBack, but ends on the dashboard instead of finishing
        /// the current screen.
        /// </summary>
        public override void GoBackToDashboard()
        {
            if (_hasPopupAppeared)
            {
                _confirmationDialog?.Dismiss();
                _confirmationDepositDialog?.Dismiss();
                _confirmationDialog = null;
                _confirmationDepositDialog = null;
            }
            
            GoToDashboard();
        }

        public override void GoToBankBranchesMap()
        {
            StartActivityWithFlagsFor(typeof(BankBranchsMapActivity));
        }

        /// <summary>
        /// Flattens the point of interest into one extra per field, because an intent carries only
        /// simple values; the detail screen must read the same keys. poi and poi.OtherInfo must not
        /// be null, or the first access to them throws NullReferenceException. No flags are set, so
        /// each call stacks a new detail screen.
        /// </summary>
        public override void GoToBankBranchDetail(PointOfInterestData<BalcaoEmpresaData> poi)
        {
            var bankBranchDetailIntent = new Intent(TalbeRaApplication.Instance.CurrentActivity, typeof(BankBranchDetailActivity));
            bankBranchDetailIntent.PutExtra("Title", poi.Title);
            bankBranchDetailIntent.PutExtra("Detail", poi.Detail);
            bankBranchDetailIntent.PutExtra("Latitude", poi.Latitude);
            bankBranchDetailIntent.PutExtra("Longitude", poi.Longitude);
            bankBranchDetailIntent.PutExtra("Nome_CCAM", poi.OtherInfo.Nome_CCAM);
            bankBranchDetailIntent.PutExtra("Nome_Balcao", poi.OtherInfo.Nome_Balcao);
            bankBranchDetailIntent.PutExtra("Morada_1", poi.OtherInfo.Morada_1);
            bankBranchDetailIntent.PutExtra("Morada_2", poi.OtherInfo.Morada_2);
            bankBranchDetailIntent.PutExtra("Morada_3", poi.OtherInfo.Morada_3);
            bankBranchDetailIntent.PutExtra("Telefone", poi.OtherInfo.Telefone);
            bankBranchDetailIntent.PutExtra("Fax", poi.OtherInfo.Fax);
            bankBranchDetailIntent.PutExtra("Email", poi.OtherInfo.Email);
            bankBranchDetailIntent.PutExtra("Horario", poi.OtherInfo.Horario);
            bankBranchDetailIntent.PutExtra("HorarioAlmoco", poi.OtherInfo.HorarioAlmoco);
            bankBranchDetailIntent.PutExtra("B24", poi.OtherInfo.B24);
            bankBranchDetailIntent.PutExtra("WesterUnion", poi.OtherInfo.WesterUnion);
            bankBranchDetailIntent.PutExtra("LinhaDirecta", poi.OtherInfo.LinhaDirecta);
            bankBranchDetailIntent.PutExtra("Mb", poi.OtherInfo.Mb);

            TalbeRaApplication.Instance.CurrentActivity.StartActivity(bankBranchDetailIntent);
        }

        /// <summary>
        /// Follows the same pattern as GoToDashboard, except that the fallback is
        /// GoToNavigationDrawer, which leaves the stored menu selection unchanged.
        /// </summary>
        public override void GoToEnquiries()
        {
            if (!ReplaceNavigationDrawerFragment(new EnquiriesFragment()))
            {
                GoToNavigationDrawer();
            }
        }

        public override void GoToIntegratedPosition()
        {
            StartActivityWithFlagsFor(typeof(IntegratedPositionActivity));
        }

        /// <summary>
        /// ClearTop lets this also act as a return to a teens list screen that is already on the
        /// stack, closing the screens above it. GoBackToTeensList opens the same target.
        /// </summary>
        public override void GoToTorvaBex()
        {
            StartActivityWithFlagsFor(typeof(CatTeensListActivity), ActivityFlags.ClearTop);
        }

        public override void GoToDocCatCG()
        {
            StartActivityWithFlagsFor(typeof(DocCatCGActivity));
        }

        public override void GoToDocCatPP()
        {
            StartActivityWithFlagsFor(typeof(DocCatPPActivity));
        }

        /// <summary>
        /// The body is empty, so the call changes no screen. The other empty overrides below behave
        /// the same way.
        /// </summary>
        public override void CloseFullScreen()
        {
        }

        public override void GoToCatCoSubscriptionProcessOnBoarding()
        {
            StartActivityWithFlagsFor(typeof(CatCoSubscriptionOnboardingActivity));
        }
        
        public override void GoToCatCoQrCodeConsult()
        {
            StartActivityWithFlagsFor(typeof(CatCoQrCodeConsultActivity));
        }

        public override void GoToCatCoSubscriptionManagement()
        {
            StartActivityWithFlagsFor(typeof(CatCoSubscriptionManagementTeenDetailsActivity));
        }
        
        /// <summary>
        /// ClearTop returns to a card operations screen already on the stack.
        /// GoToCardOperationsFromSuccess uses the same target and flags.
        /// </summary>
        public override void GoBackToCardOperations()
        {
            StartActivityWithFlagsFor(typeof(CardOperationsActivity), ActivityFlags.ClearTop);
        }

        public override void GoToCatCoQrCCreatedChangePin()
        {
            StartActivityWithFlagsFor(typeof(CatCoQrCCreatedPinChangeProcessActivity));
        }

        /// <summary>
        /// Reopens the pin change process screen. With SingleTop, an instance already on top
        /// receives the intent instead of a new one being stacked.
        /// </summary>
        public override void GoToCatCoQrCCreatedChangePinFromFullScreenProcessPreviousPage()
        {
            GoToCatCoQrCCreatedChangePin();
        }
        
        public override void GoToCatCoQrCCreatedPinChangeProcessNextPageFromFullScreen()
        {
        }
        
        public override void CloseFullScreenAtCatCoQrCCreatedPinChange()
        {
        }
        
        /// <summary>
        /// Returns to the QR code created screen lower on the stack and closes the pin change
        /// screens above it.
        /// </summary>
        public override void GoBackToCatCoQrCodeCreated()
        {
            StartActivityWithFlagsFor(typeof(CatCoQrCodeCreatedActivity),ActivityFlags.ClearTop);
        }
        
        /// <summary>
        /// The as-cast yields null when the current activity is of another type, and the ?.
        /// operator then makes the call do nothing. The other PushNextStep and PopCurrentStep
        /// methods below work the same way.
        /// </summary>
        public override void GoToCatCoQrCCreatedPinChangeNextPage()
        {
            (CrossCurrentActivity.Current.Activity as CatCoQrCCreatedPinChangeProcessActivity)?.PushNextStep(true);
        }
        
        public override void GoToCatCoQrCCreatedPinChangePreviousPage()
        {
        }
        
        public override void GoToCatCoQrCCreatedPinChangePasswordError()
        {
            StartActivityWithFlagsFor(typeof(CatCoQrCCreatedPinChangePasswordErrorActivity));
        }
        
        /// <summary>
        /// The current activity is captured before the success screen is started and finished
        /// afterwards. The pin change process therefore leaves the back stack, and going back from
        /// the success screen skips it.
        /// </summary>
        public override void GoToCatCoQrCCreatedPinChanged()
        {
            var currentActivity = TalbeRaApplication.Instance.CurrentActivity;
            
            StartActivityWithFlagsFor(typeof(CatCoQrCCreatedPinChangeSuccessActivity));
            currentActivity.Finish();
        }

        /// <summary>
        /// The process steps back one page before the error screen opens. When the user leaves the
        /// error screen, the process shows the earlier page again.
        /// </summary>
        public override void GoToCatCoQrCCreatedPinChangeDifferentPinError()
        {
            var currentActivity = CrossCurrentActivity.Current.Activity as CatCoQrCCreatedPinChangeProcessActivity;
            currentActivity?.PopCurrentStep();
            
            StartActivityWithFlagsFor(typeof(CatCoQrCCreatedPinChangeDifferentPinErrorActivity));
            
        }

        /// <summary>
        /// Opens the pin change process for the QR code consult path. It mirrors
        /// GoToCatCoQrCCreatedChangePin, with the consult activities in place of the created ones.
        /// </summary>
        public override void GoToCatCoQrCConsultChangePin()
        {
            StartActivityWithFlagsFor(typeof(CatCoQrCConsultPinChangeProcessActivity));
        }

        public override void GoToCatCoQrCConsultPinChangeProcessNextPageFromFullScreen()
        {
        }

        public override void GoToCatCoQrCConsultChangePinFromFullScreenProcessPreviousPage()
        {
            GoToCatCoQrCConsultChangePin();
        }
        
        public override void CloseFullScreenAtCatCoQrCConsultPinChange()
        {
        }
        
        /// <summary>
        /// ClearTop returns to the QR code consult screen on the stack and closes the pin change
        /// screens above it.
        /// </summary>
        public override void GoBackToCatCoQrCodeConsult()
        {
            StartActivityWithFlagsFor(typeof(CatCoQrCodeConsultActivity),ActivityFlags.ClearTop);
        }
        
        
        /// <summary>
        /// Moves the consult pin change process one step on. It does nothing when another screen is
        /// current.
        /// </summary>
        public override void GoToCatCoQrCConsultPinChangeNextPage()
        {
            (CrossCurrentActivity.Current.Activity as CatCoQrCConsultPinChangeProcessActivity)?.PushNextStep(true);
        }
        
        public override void GoToCatCoQrCConsultPinChangePreviousPage()
        {
        }
        
        public override void GoToCatCoQrCConsultPinChangePasswordError()
        {
            StartActivityWithFlagsFor(typeof(CatCoQrCConsultPinChangePasswordErrorActivity));
        }
        
        /// <summary>
        /// Uses the same capture-then-finish order as GoToCatCoQrCCreatedPinChanged, so the consult
        /// pin change process is removed beneath its success screen.
        /// </summary>
        public override void GoToCatCoQrCConsultPinChanged()
        {
            var currentActivity = TalbeRaApplication.Instance.CurrentActivity;
            
            StartActivityWithFlagsFor(typeof(CatCoQrCConsultPinChangeSuccessActivity));
            currentActivity.Finish();
        }
        
        /// <summary>
        /// Pops one step before showing the error, like the created-path variant, so the process is
        /// back on the earlier page afterwards.
        /// </summary>
        public override void GoToCatCoQrCConsultPinChangeDifferentPinError()
        {
            var currentActivity = CrossCurrentActivity.Current.Activity as CatCoQrCConsultPinChangeProcessActivity;
            currentActivity?.PopCurrentStep();
            
            StartActivityWithFlagsFor(typeof(CatCoQrCConsultPinChangeDifferentPinErrorActivity));
            
        }
        
        /// <summary>
        /// Advances the subscription process by one step, passing true.
        /// </summary>
        public override void GoToCatCoSubscriptionProcessNextPage()
        {
            (CrossCurrentActivity.Current.Activity as CatCoSubscriptionProcessActivity)?.PushNextStep(true);
        }

        /// <summary>
        /// Unlike the empty GoToCatCoSubscriptionProcessPreviousPage, this one pops the current
        /// step of the subscription process.
        /// </summary>
        public override void GoToCatCoSubscriptionProcessPreviousPageFromFullScreen()
        {
            (CrossCurrentActivity.Current.Activity as CatCoSubscriptionProcessActivity)?.PopCurrentStep();
        }

        public override void CloseFullScreenAtCatCoSubscription()
        {
        }

        /// <summary>
        /// Opens the email code error screen on top of the process without changing the process
        /// step.
        /// </summary>
        public override void GoToCatCoSubscriptionEmailCodeError()
        {
            StartActivityWithFlagsFor(typeof(CatCoSubscriptionEmailCodeErrorActivity));
        }

        public override void GoToCatCoSubscriptionProcessNextPageFromFullScreen()
        {
        }

        /// <summary>
        /// Starts the subscription process screen. The step methods above only act while this
        /// activity is the current one.
        /// </summary>
        public override void GoToCatCoSubscriptionProcess()
        {
            StartActivityWithFlagsFor(typeof(CatCoSubscriptionProcessActivity));
        }

        public override void GoToCatCoCreatedQRCode()
        {
            StartActivityWithFlagsFor(typeof(CatCoQrCodeCreatedActivity));
        }

        public override void GoToCatCoSubscriptionSmsCodeError()
        {
            StartActivityWithFlagsFor(typeof(CatCoSubscriptionSmsCodeErrorActivity));
        }

        public override void GoToCardOperationsFromSuccess()
        {
            StartActivityWithFlagsFor(typeof(CardOperationsActivity), ActivityFlags.ClearTop);
        }

        public override void GoToCatCoSubscriptionProcessPreviousPage()
        {
        }

        /// <summary>
        /// Calls PushNextStep twice, first with false and then with true, reading the current
        /// activity afresh for each call. The meaning of the argument is defined by the process
        /// activity.
        /// </summary>
        public override void GoToCatCoSubscriptionSkipEmail()
        {
            (CrossCurrentActivity.Current.Activity as CatCoSubscriptionProcessActivity)?.PushNextStep(false);
            (CrossCurrentActivity.Current.Activity as CatCoSubscriptionProcessActivity)?.PushNextStep(true);
        }

        /// <summary>
        /// StartActivity returns before the new screen is created, so the current activity read on
        /// the next line is still the subscription process. That process is moved one step on
        /// beneath the success screen.
        /// </summary>
        public override void GoToCatCoSubscriptionEmailSent()
        {
            StartActivityWithFlagsFor(typeof(CatCoSubscriptionEmailSentSuccessActivity));
            (CrossCurrentActivity.Current.Activity as CatCoSubscriptionProcessActivity)?.PushNextStep(true);
        }

        /// <summary>
        /// Follows the same order as GoToCatCoSubscriptionEmailSent: the success screen is
        /// requested first, then the process underneath advances one step.
        /// </summary>
        public override void GoToCatCoSubscriptionSmsSent()
        {
            StartActivityWithFlagsFor(typeof(CatCoSubscriptionSmsSentSuccessActivity));
            (CrossCurrentActivity.Current.Activity as CatCoSubscriptionProcessActivity)?.PushNextStep(true);
        }

        /// <summary>
        /// Pops a step before the error screen opens, so the process returns to the previous page
        /// when the error is closed.
        /// </summary>
        public override void GoToCatCoSubscriptionDifferentPinError()
        {
            var currentActivity = CrossCurrentActivity.Current.Activity as CatCoSubscriptionProcessActivity;
            currentActivity?.PopCurrentStep();
            
            StartActivityWithFlagsFor(typeof(CatCoSubscriptionDifferentPinErrorActivity));
        }

        /// <summary>
        /// Uses ClearTop without SingleTop. When a drawer activity is on the stack, the screens
        /// above it are closed and, unless the drawer declares another launch mode, that drawer
        /// instance is recreated with this intent. The Tl variant delegates here.
        /// </summary>
        public override void GoToCatCoSubscriptionManagementTeenDetailsFromSuccess()
        {
            var intent = new Intent(TalbeRaApplication.Instance.CurrentActivity, typeof(NavigationDrawerActivity));
            intent.AddFlags(ActivityFlags.ClearTop);
            TalbeRaApplication.Instance.CurrentActivity.StartActivity(intent);
        }

        public override void GoToCatCoSubscriptionManagementCancellation()
        {
            StartActivityWithFlagsFor(typeof(CatCoSubscriptionManagementCancellationActivity));
        }

        /// <summary>
        /// Starts the management pin change process.
        /// GoToCatCoSubscriptionManagementChangePinFromFullScreenProcessPreviousPage reopens it
        /// through this method.
        /// </summary>
        public override void GoToCatCoSubscriptionManagementChangePin()
        {
            StartActivityWithFlagsFor(typeof(CatCoSubscriptionManagementPinChangeProcessActivity));
        }

        public override void GoToCatCoSubscriptionManagementCancellationSuccess()
        {
            StartActivityWithFlagsFor(typeof(CatCoSubscriptionManagementCancellationSuccessActivity));
        }

        public override void GoToCatCoSubscriptionManagementTeenDetails()
        {
            StartActivityWithFlagsFor(typeof(CatCoSubscriptionManagementTeenDetailsActivity));
        }

        /// <summary>
        /// ClearTop returns to the teen details screen on the stack and closes the management
        /// screens above it.
        /// </summary>
        public override void GoBackToCatCoSubscriptionManagement()
        {
            StartActivityWithFlagsFor(typeof(CatCoSubscriptionManagementTeenDetailsActivity),ActivityFlags.ClearTop);
        }

        /// <summary>
        /// Advances the management pin change process by one step when it is the current activity.
        /// </summary>
        public override void GoToCatCoSubscriptionManagementPinChangeNextPage()
        {
            (CrossCurrentActivity.Current.Activity as CatCoSubscriptionManagementPinChangeProcessActivity)?.PushNextStep(true);
        }

        public override void GoToCatCoSubscriptionManagementPinChangeProcessNextPageFromFullScreen()
        {
        }

        public override void GoToCatCoSubscriptionManagementChangePinFromFullScreenProcessPreviousPage()
        {
            GoToCatCoSubscriptionManagementChangePin();
        }

        public override void CloseFullScreenAtCatCoSubscriptionManagementPinChange()
        {
        }

        public override void GoToCatCoSubscriptionManagementPinChangePreviousPage()
        {
        }

        public override void GoToCatCoSubscriptionManagementPinChangePasswordError()
        {
            StartActivityWithFlagsFor(typeof(CatCoSubscriptionManagementPinChangePasswordErrorActivity));
        }

        /// <summary>
        /// Captures the current activity before starting the success screen and finishes it after,
        /// so the management pin change process is dropped from the back stack.
        /// </summary>
        public override void GoToCatCoSubscriptionManagementPinChanged()
        {
            var currentActivity = TalbeRaApplication.Instance.CurrentActivity;
            
            StartActivityWithFlagsFor(typeof(CatCoSubscriptionManagementPinChangeSuccessActivity));
            currentActivity.Finish();
        }

        /// <summary>
        /// Pops one step on the management pin change process before opening the different-pin
        /// error screen.
        /// </summary>
        public override void GoToCatCoSubscriptionManagementPinChangeDifferentPinError()
        {
            var currentActivity = CrossCurrentActivity.Current.Activity as CatCoSubscriptionManagementPinChangeProcessActivity;
            currentActivity?.PopCurrentStep();
            
            StartActivityWithFlagsFor(typeof(CatCoSubscriptionManagementPinChangeDifferentPinErrorActivity));
        }

        /// <summary>
        /// From here, the Tl methods drive the teens list variants of the Co flows above. Each one
        /// targets its own activity types but uses the same flags and step calls.
        /// </summary>
        public override void GoToCatTlSubscriptionProcessOnBoarding()
        {
            StartActivityWithFlagsFor(typeof(CatTlSubscriptionOnboardingActivity));
        }

        public override void GoToCatTlQrCodeConsult()
        {
            StartActivityWithFlagsFor(typeof(CatTlQrCodeConsultActivity));
        }

        public override void GoToCatTlSubscriptionManagement()
        {
            StartActivityWithFlagsFor(typeof(CatTlSubscriptionManagementTeenDetailsActivity));
        }

        /// <summary>
        /// Opens the same target with the same flags as GoToTorvaBex.
        /// </summary>
        public override void GoBackToTeensList()
        {
            StartActivityWithFlagsFor(typeof(CatTeensListActivity),ActivityFlags.ClearTop);
        }

        public override void GoToCatTlQrCCreatedChangePin()
        {
            StartActivityWithFlagsFor(typeof(CatTlQrCCreatedPinChangeProcessActivity));
        }

        /// <summary>
        /// Reopens the teens list pin change process. SingleTop keeps a copy already on top from
        /// being duplicated.
        /// </summary>
        public override void GoToCatTlQrCCreatedChangePinFromFullScreenProcessPreviousPage()
        {
            GoToCatTlQrCCreatedChangePin();
        }
        
        public override void GoToCatTlQrCCreatedPinChangeProcessNextPageFromFullScreen()
        {
        }
        
        public override void CloseFullScreenAtCatTlQrCCreatedPinChange()
        {
        }
        
        /// <summary>
        /// ClearTop returns to the teens list QR code created screen and closes the screens above
        /// it.
        /// </summary>
        public override void GoBackToCatTlQrCodeCreated()
        {
            StartActivityWithFlagsFor(typeof(CatTlQrCodeCreatedActivity),ActivityFlags.ClearTop);
        }
        
        /// <summary>
        /// Advances the teens list created pin change process when it is the current activity.
        /// </summary>
        public override void GoToCatTlQrCCreatedPinChangeNextPage()
        {
            (CrossCurrentActivity.Current.Activity as CatTlQrCCreatedPinChangeProcessActivity)?.PushNextStep(true);
        }
        
        public override void GoToCatTlQrCCreatedPinChangePreviousPage()
        {
        }
        
        public override void GoToCatTlQrCCreatedPinChangePasswordError()
        {
            StartActivityWithFlagsFor(typeof(CatTlQrCCreatedPinChangePasswordErrorActivity));
        }
        
        /// <summary>
        /// Captures the current activity, starts the success screen, then finishes the captured
        /// process screen.
        /// </summary>
        public override void GoToCatTlQrCCreatedPinChanged()
        {
            var currentActivity = TalbeRaApplication.Instance.CurrentActivity;
            
            StartActivityWithFlagsFor(typeof(CatTlQrCCreatedPinChangeSuccessActivity));
            currentActivity.Finish();
        }

        /// <summary>
        /// Pops one step on the process before opening the different-pin error screen.
        /// </summary>
        public override void GoToCatTlQrCCreatedPinChangeDifferentPinError()
        {
            var currentActivity = CrossCurrentActivity.Current.Activity as CatTlQrCCreatedPinChangeProcessActivity;
            currentActivity?.PopCurrentStep();
            
            StartActivityWithFlagsFor(typeof(CatTlQrCCreatedPinChangeDifferentPinErrorActivity));
        }

        /// <summary>
        /// Starts the teens list consult pin change process.
        /// </summary>
        public override void GoToCatTlQrCConsultChangePin()
        {
            StartActivityWithFlagsFor(typeof(CatTlQrCConsultPinChangeProcessActivity));
        }

        public override void GoToCatTlQrCConsultPinChangeProcessNextPageFromFullScreen()
        {
        }
        
        public override void CloseFullScreenAtCatTlQrCConsultPinChange()
        {
        }

        public override void GoToCatTlQrCConsultChangePinFromFullScreenProcessPreviousPage()
        {
            GoToCatTlQrCConsultChangePin();
        }
        
        /// <summary>
        /// ClearTop returns to the teens list consult screen already on the stack.
        /// </summary>
        public override void GoBackToCatTlQrCodeConsult()
        {
            StartActivityWithFlagsFor(typeof(CatTlQrCodeConsultActivity),ActivityFlags.ClearTop);
        }
        
        
        public override void GoToCatTlQrCConsultPinChangeNextPage()
        {
            (CrossCurrentActivity.Current.Activity as CatTlQrCConsultPinChangeProcessActivity)?.PushNextStep(true);
        }
        
        public override void GoToCatTlQrCConsultPinChangePreviousPage()
        {
        }
        
        public override void GoToCatTlQrCConsultPinChangePasswordError()
        {
            StartActivityWithFlagsFor(typeof(CatTlQrCConsultPinChangePasswordErrorActivity));
        }
        
        /// <summary>
        /// Uses the same capture-then-finish order as the other PinChanged methods.
        /// </summary>
        public override void GoToCatTlQrCConsultPinChanged()
        {
            var currentActivity = TalbeRaApplication.Instance.CurrentActivity;
            
            StartActivityWithFlagsFor(typeof(CatTlQrCConsultPinChangeSuccessActivity));
            currentActivity.Finish();
        }
        
        /// <summary>
        /// Pops a step before the error, so the process is one page back when the error screen
        /// closes.
        /// </summary>
        public override void GoToCatTlQrCConsultPinChangeDifferentPinError()
        {
            var currentActivity = CrossCurrentActivity.Current.Activity as CatTlQrCConsultPinChangeProcessActivity;
            currentActivity?.PopCurrentStep();
            
            StartActivityWithFlagsFor(typeof(CatTlQrCConsultPinChangeDifferentPinErrorActivity));
        }
        
        /// <summary>
        /// Advances the teens list subscription process by one step, passing true.
        /// </summary>
        public override void GoToCatTlSubscriptionProcessNextPage()
        {
            (CrossCurrentActivity.Current.Activity as CatTlSubscriptionProcessActivity)?.PushNextStep(true);
        }

        public override void GoToCatTlSubscriptionProcessPreviousPageFromFullScreen()
        {
        }

        public override void CloseFullScreenAtCatTlSubscription()
        {
        }

        public override void GoToCatTlSubscriptionProcessPreviousPage()
        {
        }

        public override void GoToCatTlSubscriptionProcessNextPageFromFullScreen()
        {
        }

        public override void GoToCatTlSubscriptionProcess()
        {
            StartActivityWithFlagsFor(typeof(CatTlSubscriptionProcessActivity));
        }

        public override void GoToCatTlCreatedQRCode()
        {
            StartActivityWithFlagsFor(typeof(CatTlQrCodeCreatedActivity));
        }
        
        /// <summary>
        /// Uses the same two-call sequence as GoToCatCoSubscriptionSkipEmail, acting on the teens
        /// list subscription process.
        /// </summary>
        public override void GoToCatTlSubscriptionSkipEmail()
        {
            (CrossCurrentActivity.Current.Activity as CatTlSubscriptionProcessActivity)?.PushNextStep(false);
            (CrossCurrentActivity.Current.Activity as CatTlSubscriptionProcessActivity)?.PushNextStep(true);
        }

        /// <summary>
        /// Starts the error screen and then pops a step on the process activity, which is still the
        /// current activity at this point because StartActivity has not yet switched screens.
        /// </summary>
        public override void GoToCatTlSubscriptionEmailCodeError()
        {
            StartActivityWithFlagsFor(typeof(CatTlSubscriptionEmailCodeErrorActivity));
            (CrossCurrentActivity.Current.Activity as CatTlSubscriptionProcessActivity)?.PopCurrentStep();
        }

        public override void GoToCatTlSubscriptionSmsCodeError()
        {
            StartActivityWithFlagsFor(typeof(CatTlSubscriptionSmsCodeErrorActivity));
        }
        
        /// <summary>
        /// The success screen is requested first; the process underneath it then advances one step.
        /// </summary>
        public override void GoToCatTlSubscriptionEmailSent()
        {
            StartActivityWithFlagsFor(typeof(CatTlSubscriptionEmailSentSuccessActivity));
            (CrossCurrentActivity.Current.Activity as CatTlSubscriptionProcessActivity)?.PushNextStep(true);
        }

        /// <summary>
        /// Opens CatCoSubscriptionSmsSentSuccessActivity, the same success screen the Co flow uses,
        /// then advances the teens list process one step.
        /// </summary>
        public override void GoToCatTlSubscriptionSmsSent()
        {
            StartActivityWithFlagsFor(typeof(CatCoSubscriptionSmsSentSuccessActivity));
            (CrossCurrentActivity.Current.Activity as CatTlSubscriptionProcessActivity)?.PushNextStep(true);
        }

        /// <summary>
        /// Pops one step on the teens list process before opening the error screen.
        /// </summary>
        public override void GoToCatTlSubscriptionDifferentPinError()
        {
            var currentActivity = CrossCurrentActivity.Current.Activity as CatTlSubscriptionProcessActivity;
            currentActivity?.PopCurrentStep();
            
            StartActivityWithFlagsFor(typeof(CatTlSubscriptionDifferentPinErrorActivity));
        }

        public override void GoToCatTlSubscriptionManagementCancellationSuccess()
        {
            StartActivityWithFlagsFor(typeof(CatTlSubscriptionManagementCancellationSuccessActivity));
        }
        
        /// <summary>
        /// Delegates to the Co variant, so both paths end on the drawer activity with ClearTop.
        /// </summary>
        public override void GoToCatTlSubscriptionManagementTeenDetailsFromSuccess()
        {
            GoToCatCoSubscriptionManagementTeenDetailsFromSuccess();
        }
        
        public override void GoToCatTlSubscriptionManagementCancellation()
        {
            StartActivityWithFlagsFor(typeof(CatTlSubscriptionManagementCancellationActivity));
        }

        public override void GoToCatTlSubscriptionManagementChangePin()
        {
            StartActivityWithFlagsFor(typeof(CatTlSubscriptionManagementPinChangeProcessActivity));
        }

        public override void GoToCatTlSubscriptionManagementTeenDetails()
        {
            StartActivityWithFlagsFor(typeof(CatTlSubscriptionManagementTeenDetailsActivity));
        }
        
        public override void GoToCatTlSubscriptionManagementChangePinFromFullScreenProcessPreviousPage()
        {
            GoToCatTlSubscriptionManagementChangePin();
        }

        /// <summary>
        /// ClearTop returns to the teens list teen details screen already on the stack.
        /// </summary>
        public override void GoBackToCatTlSubscriptionManagement()
        {
            StartActivityWithFlagsFor(typeof(CatTlSubscriptionManagementTeenDetailsActivity),ActivityFlags.ClearTop);
        }

        public override void GoToCatTlSubscriptionManagementPinChangeNextPage()
        {
            (CrossCurrentActivity.Current.Activity as CatTlSubscriptionManagementPinChangeProcessActivity)?.PushNextStep(true);
        }

        public override void CloseFullScreenAtCatTlSubscriptionManagementPinChange()
        {
        }

        /// <summary>
        /// Advances the process one step, the same as
        /// GoToCatTlSubscriptionManagementPinChangeNextPage.
        /// </summary>
        public override void GoToCatTlSubscriptionManagementPinChangeProcessNextPageFromFullScreen()
        {
            (CrossCurrentActivity.Current.Activity as CatTlSubscriptionManagementPinChangeProcessActivity)?.PushNextStep(true);
        }

        /// <summary>
        /// Opens the error screen without touching the process step.
        /// </summary>
        public override void GoToCatTlSubscriptionManagementPinChangeDifferentPinError()
        {
            StartActivityWithFlagsFor(typeof(CatTlSubscriptionManagementPinChangeDifferentPinErrorActivity));
        }

        public override void GoToCatTlSubscriptionManagementPinChangePreviousPage()
        {
        }

        public override void GoToCatTlSubscriptionManagementPinChangePasswordError()
        {
            StartActivityWithFlagsFor(typeof(CatTlSubscriptionManagementPinChangePasswordErrorActivity));
        }

        /// <summary>
        /// Captures the current activity, starts the success screen, then finishes the captured
        /// management pin change screen.
        /// </summary>
        public override void GoToCatTlSubscriptionManagementPinChanged()
        {
            var currentActivity = TalbeRaApplication.Instance.CurrentActivity;
            
            StartActivityWithFlagsFor(typeof(CatTlSubscriptionManagementPinChangeSuccessActivity));
            currentActivity.Finish();
        }

        public override void GoToBalanceAndMovements()
        {
            StartActivityWithFlagsFor(typeof(BalanceAndMovementsActivity));
        }

        /// <summary>
        /// NoHistory drops the filter screen from the stack once it is left. ClearTop closes any
        /// screens above an existing filter instance.
        /// </summary>
        public override void GoToMovementsFilter()
        {
            StartActivityWithFlagsFor(typeof(MovementsFilterActivity), ActivityFlags.NoHistory | ActivityFlags.ClearTop);
        }

        public override void GoToMovementDetail()
        {
            StartActivityWithFlagsFor(typeof(MovementDetailActivity));
        }

        public override void GoToInsurance()
        {
            StartActivityWithFlagsFor(typeof(InsuranceActivity));
        }

        public override void GoToInsuranceDetail()
        {
            StartActivityWithFlagsFor(typeof(InsuranceDetailActivity));
        }

        public override void GoToIban()
        {
            StartActivityWithFlagsFor(typeof(IBANActivity));
        }

        /// <summary>
        /// Delegates to GoToCellphonePayment, so both requests open the same payment screen.
        /// </summary>
        public override void GoToCellphonePaymentsOperatorSelection()
        {
            GoToCellphonePayment();
        }

        public override void GoToCellphonePayment()
        {
            StartActivityWithFlagsFor(typeof(CellphonePaymentActivity));
        }

        public override void GoToStatePayments()
        {
            StartActivityWithFlagsFor(typeof(StatePaymentActivity));
        }

        public override void GoToSocialSecurityPayments()
        {
            StartActivityWithFlagsFor(typeof(SocialSecurityPaymentActivity));
        }

        public override void GoToStatePaymentsResume()
        {
            StartActivityWithFlagsFor(typeof(StatePaymentResumeActivity));
        }

        /// <summary>
        /// Builds the intent directly with no flags. Unlike StartActivityWithFlagsFor, this stacks
        /// a new screen even when the same one is already on top; the four resume methods below do
        /// the same.
        /// </summary>
        public override void GoToServicesPayments()
        {
            var intent = new Intent(TalbeRaApplication.Instance.CurrentActivity, typeof(ServicePaymentActivity));
            TalbeRaApplication.Instance.CurrentActivity.StartActivity(intent);
        }

        /// <summary>
        /// Starts the cellphone payment resume screen without SingleTop, so a repeated call stacks
        /// a second copy.
        /// </summary>
        public override void GoToCellphonePaymentResume()
        {
            var intent = new Intent(TalbeRaApplication.Instance.CurrentActivity, typeof(CellphonePaymentResumeActivity));
            TalbeRaApplication.Instance.CurrentActivity.StartActivity(intent);
        }

        public override void GoToJalriRoResume()
        {
            var intent = new Intent(TalbeRaApplication.Instance.CurrentActivity, typeof(JalriRoResumeActivity));
            TalbeRaApplication.Instance.CurrentActivity.StartActivity(intent);
        }

        public override void GoToInterBankTransferResume()
        {
            var intent = new Intent(TalbeRaApplication.Instance.CurrentActivity, typeof(InterbankTransferResumeActivity));
            TalbeRaApplication.Instance.CurrentActivity.StartActivity(intent);
        }

        public override void GoToImmediateTransferResume()
        {
            var intent = new Intent(TalbeRaApplication.Instance.CurrentActivity, typeof(ImmediateTransferResumeActivity));
            TalbeRaApplication.Instance.CurrentActivity.StartActivity(intent);
        }

        /// <summary>
        /// Goes through StartActivityWithFlagsFor, so SingleTop applies here, unlike the directly
        /// built resume intents above.
        /// </summary>
        public override void GoToServicesPaymentsResume()
        {            
            StartActivityWithFlagsFor(typeof(ServicesPaymentsResumeActivity));
        }

        public override void GoToSocialSecurityPaymentsResume()
        {
            StartActivityWithFlagsFor(typeof(SocialSecurityPaymentResumeActivity));
        }

        /// <summary>
        /// GoToJalriRo opens PelneRexTransferActivity; the name of the request and the name of the
        /// target activity differ.
        /// </summary>
        public override void GoToJalriRo()
        {
            StartActivityWithFlagsFor(typeof(PelneRexTransferActivity));
        }

        public override void GoToImmediateTransfer()
        {
            StartActivityWithFlagsFor(typeof(ImmediateTransferActivity));
        }

        public override void GoToInterBankTransfer()
        {
            StartActivityWithFlagsFor(typeof(InterBankTransferActivity));
        }

        public override void GoToFrequents()
        {
            StartActivityWithFlagsFor(typeof(FrequentsActivity));
        }

        public override void GoToBeneficiaries()
        {
            StartActivityWithFlagsFor(typeof(BeneficiariesMenuActivity));
        }

        /// <summary>
        /// Passes the screen title as an extra and adds SingleTop, so a selection screen already on
        /// top receives the new title through its new-intent handling instead of a second copy
        /// being opened.
        /// </summary>
        public override void GoToGenericItemSelection(string title)
        {
            var intent = new Intent(TalbeRaApplication.Instance.CurrentActivity, typeof(MultiSelectionActivity));
            intent.PutExtra("title", title);
            intent.AddFlags(ActivityFlags.SingleTop);

            TalbeRaApplication.Instance.CurrentActivity.StartActivity(intent);
        }

        /// <summary>
        /// NoHistory with ClearTop: the language screen is not kept once left, and screens above an
        /// existing instance are closed.
        /// </summary>
        public override void GoToChooseLanguage()
        {
            StartActivityWithFlagsFor(typeof(ChooseLanguageActivity), ActivityFlags.NoHistory | ActivityFlags.ClearTop);
        }

        public override void GoToContacts()
        {
            StartActivityWithFlagsFor(typeof(ContactsActivity));
        }

        public void GoToSettings()
        {
            StartActivityWithFlagsFor(typeof(SettingsActivity));
        }

        /// <summary>
        /// Swaps the fingerprint fragment into the drawer when it is current. Otherwise it reopens
        /// the drawer and discards the fragment.
        /// </summary>
        public override void GoToFingerprintConfiguration()
        {
            if (!ReplaceNavigationDrawerFragment(new FingerprintConfigurationFragment()))
            {
                GoToNavigationDrawer();
            }
        }
        
        /// <summary>
        /// Follows the same fragment-or-drawer fallback as GoToFingerprintConfiguration.
        /// </summary>
        public override void GoToChangeGDPRPermissions()
        {
            if (!ReplaceNavigationDrawerFragment(new ChangeGDPRPermissionsFragment()))
            {
                GoToNavigationDrawer();
            }
        }

        /// <summary>
        /// Follows the same fragment-or-drawer fallback, here for the for-me menu.
        /// </summary>
        public override void GoToForMeMenu()
        {
            if (!ReplaceNavigationDrawerFragment(new ForMeMenuFragment()))
            {
                GoToNavigationDrawer();
            }
        }

        /// <summary>
        /// Follows the same fragment-or-drawer fallback for the transaction menu.
        /// GoBackToTransactionMenu simply calls this.
        /// </summary>
        public override void GoToTransactionMenu()
        {
            if (!ReplaceNavigationDrawerFragment(new TransactionMenuFragment()))
            {
                GoToNavigationDrawer();
            }
        }

        public override void GoBackToTransactionMenu()
        {
            GoToTransactionMenu();
        }

        public void GoToConfirmPin()
        {
            StartActivityWithFlagsFor(typeof(ConfirmPinActivity));
        }

        /// <summary>
        /// Builds and shows a modal from the helpModal layout with the given title and message.
        /// closeButtonText is not read by this method. Everything runs inside RunOnUiThread, so
        /// callers on any thread can use it.
        /// </summary>
        public override void ShowHelp(string helpTitleText, string helpMessageText, string closeButtonText)
        {
            // RunOnUiThread runs the block at once when already on the UI thread and posts it
            // otherwise. Inflating views and showing dialogs must happen on the UI thread.
            TalbeRaApplication.Instance.CurrentActivity.RunOnUiThread(() =>
            {
                var helpModal = new AlertDialog.Builder(TalbeRaApplication.Instance.CurrentActivity);
                var alertDialogView = TalbeRaApplication.Instance.CurrentActivity.LayoutInflater.Inflate(Resource.Layout.helpModal, null);
                helpModal.SetView(alertDialogView);

                var helpMessageHolder = alertDialogView.FindViewById<TextView>(Resource.Id.help_message);
                // A newline is appended to the message, which leaves one empty line below the text
                // inside the modal.
                helpMessageHolder.Text = helpMessageText + "\n";

                var helpTitleHolder = alertDialogView.FindViewById<TextView>(Resource.Id.help_title);
                helpTitleHolder.Text = helpTitleText;

                // Create builds the dialog first. The builder's wrapper is disposed afterwards,
                // because the created dialog no longer needs it.
                var dialog = helpModal.Create();
                helpModal.Dispose();
                dialog.Show();

                // The close button is looked up after Show, on the inflated view that the dialog
                // now displays.
                var closeButton = alertDialogView.FindViewById<ImageButton>(Resource.Id.dismiss_help);
                // Touch can fire for several motion events of one tap, so this handler may run
                // more than once. Any exception from Dismiss or Dispose is caught, and its stack
                // trace is written to debug output instead of escaping the handler.
                closeButton.Touch += (sender, args) =>
                {
                    try
                    {
                        dialog.Dismiss();
                        dialog.Dispose();
                    }
                    catch (Exception ignored)
                    {
                        Debug.WriteLine(ignored.StackTrace);
                    }
                };
            });
        }

        /// <summary>
        /// When isToJustify is true, it shows the CAP liquidate modal with justified text and
        /// returns. Otherwise it falls back to ShowHelp with the same title, message and button
        /// text.
        /// </summary>
        public override void ShowInformationPopup(string title, string message, string buttonText, bool isToJustify)
        {
            if (isToJustify)
            {
                ShowCapLiquidatePopup(title, message, buttonText, isToJustify);
                return;
            }
            ShowHelp(title, message, buttonText);
        }
        
        /// <summary>
        /// Takes the same steps as ShowHelp with the helpModalCapLiquidate layout, and justifies
        /// the message where the platform supports it. The isToJustify and buttonText parameters
        /// are not read inside.
        /// </summary>
        public override void ShowCapLiquidatePopup(string title, string message, string buttonText, bool isToJustify)
        {
            TalbeRaApplication.Instance.CurrentActivity.RunOnUiThread(() =>
            {
                var helpModal = new AlertDialog.Builder(TalbeRaApplication.Instance.CurrentActivity);
                var alertDialogView = TalbeRaApplication.Instance.CurrentActivity.LayoutInflater.Inflate(Resource.Layout.helpModalCapLiquidate, null);
                helpModal.SetView(alertDialogView);

                var helpMessageHolder = alertDialogView.FindViewById<TextView>(Resource.Id.help_message);

                // JustificationMode exists only from API level 26. Older devices keep the default
                // alignment, and the int cast lets the SDK enum be compared with the number.
                if ((int) Android.OS.Build.VERSION.SdkInt >= 26)
                    helpMessageHolder.JustificationMode = JustificationMode.InterWord;

                helpMessageHolder.Text = message + "\n";

                var helpTitleHolder = alertDialogView.FindViewById<TextView>(Resource.Id.help_title);
                helpTitleHolder.Text = title;

                var dialog = helpModal.Create();
                helpModal.Dispose();
                dialog.Show();

                var closeButton = alertDialogView.FindViewById<ImageButton>(Resource.Id.dismiss_help);
                closeButton.Touch += (sender, args) =>
                {
                    try
                    {
                        dialog.Dismiss();
                        dialog.Dispose();
                    }
                    catch (Exception ignored)
                    {
                        Debug.WriteLine(ignored.StackTrace);
                    }
                };
            });
        }

        /// <summary>
        /// Swaps the cards fragment into the drawer when it is current, and otherwise reopens the
        /// drawer. GoBackToCards and GoBackToOriginFromCmdPCR both end here.
        /// </summary>
        public override void GoToCards()
        {
            if (!ReplaceNavigationDrawerFragment(new CardsFragment()))
            {
                GoToNavigationDrawer();
            }
        }

        public override void GoToCardDetail()
        {
            StartActivityWithFlagsFor(typeof(CardDetailActivity));
        }

        public override void GoToCardOperations()
        {
            StartActivityWithFlagsFor(typeof(CardOperationsActivity));
        }

        /// <summary>
        /// Only isCreditMovements travels as an extra; the filter argument is not put on the
        /// intent. SingleTop lets a movements screen already on top take the intent.
        /// </summary>
        public override void GoToCardMovements(MovementsFilterData filter, bool isCreditMovements)
        {
            var intent = new Intent(TalbeRaApplication.Instance.CurrentActivity, typeof(CardMovementsActivity));
            intent.PutExtra("isCreditMovements", isCreditMovements);
            intent.AddFlags(ActivityFlags.SingleTop);
            TalbeRaApplication.Instance.CurrentActivity.StartActivity(intent);
        }

        public override void GoToCardTransferDo()
        {
            StartActivityWithFlagsFor(typeof(CreditCardTransferDOActivity));
        }

        public override void GoToCardCampaigns()
        {
            StartActivityWithFlagsFor(typeof(CardCampaignsActivity));
        }

        public override void GoToCardChangePaymentMethod()
        {
            StartActivityWithFlagsFor(typeof(CardChangePaymentMethodActivity));
        }

        public override void GoToCardPayment()
        {
            StartActivityWithFlagsFor(typeof(CreditCardPaymentActivity));
        }

        public override void GoToCardDetailExtended()
        {
            StartActivityWithFlagsFor(typeof(CardDetailExtendedActivity));
        }

        public override void GoToCardTransferToPermanent()
        {
            StartActivityWithFlagsFor(typeof(CreditCardTransferPermanentActivity));
        }

        public override void GoToCardExtractResume()
        {
            StartActivityWithFlagsFor(typeof(CardStatementActivity));
        }

        /// <summary>
        /// Carries the three challenge positions as extras, like the challenge methods do. It
        /// stores no callbacks in FinishBlockStatic and sets no launch flags.
        /// </summary>
        public override void GoToCardActivate(ChallengePositionsData challengePositionsData)
        {
            var intent = new Intent(TalbeRaApplication.Instance.CurrentActivity, typeof(CardActivateActivity));
            intent.PutExtra("challengePositionsData1", challengePositionsData.Position1);
            intent.PutExtra("challengePositionsData2", challengePositionsData.Position2);
            intent.PutExtra("challengePositionsData3", challengePositionsData.Position3);
            TalbeRaApplication.Instance.CurrentActivity.StartActivity(intent);
        }

        public override void GoToCardDateFilter()
        {
            StartActivityWithFlagsFor(typeof(CardMovementsFilterActivity));
        }

        public override void GoToCardStatementSelector()
        {
            StartActivityWithFlagsFor(typeof(CardStatementSelectorActivity));
        }

        public override void GoToChargeBeFree()
        {
            StartActivityWithFlagsFor(typeof(BefreeCardChargeActivity));
        }

        public override void GoToCreditCardTransferDOResume()
        {
            StartActivityWithFlagsFor(typeof(CreditCardTransferDOResumeActivity));
        }

        public override void GoToCreditCardTransferPermanentResume()
        {
            StartActivityWithFlagsFor(typeof(CreditCardTransferPermanentResumeActivity));
        }

        public override void GoToCreditCardPaymentResume()
        {
            StartActivityWithFlagsFor(typeof(CreditCardPaymentResumeActivity));
        }

        public override void GoToCreditCardChangePaymentMethodResume()
        {
            StartActivityWithFlagsFor(typeof(CreditCardChangePaymentMethodResumeActivity));
        }

        public override void GoToChargeBeFreeResume()
        {
            StartActivityWithFlagsFor(typeof(ChargeBeFreeResumeActivity));
        }

        public override void GoToCancelCard()
        {
            StartActivityWithFlagsFor(typeof(CardCancelActivity));
        }

        public override void GoToCancelCardSuccess()
        {
            StartActivityWithFlagsFor(typeof(CardCancelSuccessActivity));
        }

        public override void GoBackToCards()
        {
            GoToCards();
        }

        public override void GoToVCPinChangeSet()
        {
            StartActivityWithFlagsFor(typeof(VCPinChangeSetActivity));
        }


        public override void GoToVCPinChangeConfirm()
        {
            StartActivityWithFlagsFor(typeof(VCPinChangeConfirmActivity));
        }

        public override void GoToVCChangePinComplete()
        {
            StartActivityWithFlagsFor(typeof(CmdVCChangePinCompleteActivity));
        }

        /// <summary>
        /// skipToStep travels as an int extra for the account creation screen to read. SingleTop is
        /// OR-ed onto the existing flags, so a creation screen already on top receives it through
        /// its new-intent handling.
        /// </summary>
        public override void GoToCmdAccountCreation(int skipToStep)
        {
            var intent = new Intent(TalbeRaApplication.Instance.CurrentActivity, typeof(CmdAccountCreationActivity));
            intent.PutExtra("skipToStep", skipToStep);
            intent.SetFlags(intent.Flags | ActivityFlags.SingleTop);
            TalbeRaApplication.Instance.CurrentActivity.StartActivity(intent);
        }

        public override void GoToCmdOnboarding()
        {
            StartActivityWithFlagsFor(typeof(CmdOnBoardingActivity));
        }

        public override void GoToCmdGovAuthentication()
        {
            StartActivityWithFlagsFor(typeof(CmdGovAuthenticationActivity));
        }

        public override void GoToCmdSetEmail()
        {
            StartActivityWithFlagsFor(typeof(CmdSetEmailConfirmationActivity));
        }

        public override void GoToCmdConfirmEmail()
        {
            StartActivityWithFlagsFor(typeof(CmdConfirmEmailConfirmationActivity));
        }

        public override void GoToCmdGovAuthenticationComplete()
        {
            StartActivityWithFlagsFor(typeof(CmdGovAuthenticationCompleteActivity));
        }

        public override void GoToCmdUnavailableError()
        {
            StartActivityWithFlagsFor(typeof(CmdUnavailableErrorActivity));
        }

        public override void GoToCmdCreationFailedError()
        {
            StartActivityWithFlagsFor(typeof(CmdCreationFailedErrorActivity));
        }

        public override void GoToCmdUnspecifiedError()
        {
            StartActivityWithFlagsFor(typeof(CmdUnspecifiedErrorActivity));
        }

        public override void GoToCmdAuthenticatedUnspecifiedError()
        {
            StartActivityWithFlagsFor(typeof(CmdAuthenticatedUnspecifiedErrorActivity));
        }

        public override void GoToCmdProcessUnderAnalysisError()
        {
            StartActivityWithFlagsFor(typeof(CmdProcessUnderAnalysisErrorActivity));
        }

        public override void GoToCmdWelcomeToCA()
        {
            StartActivityWithFlagsFor(typeof(CmdWelcomeToCaActivity));
        }

        /// <summary>
        /// isLogin picks the target: true opens LoginActivity and false opens
        /// SubscriptionIdActivity. NoHistory with ClearTop closes the screens above an existing
        /// instance and keeps the target off the stack once it is left; SingleTop is not added
        /// here.
        /// </summary>
        public override void GoBackToRootFromCmd(bool isLogin)
        {
            var intent = new Intent(TalbeRaApplication.Instance.CurrentActivity, isLogin ? typeof(LoginActivity) : typeof(SubscriptionIdActivity));
            intent.SetFlags(intent.Flags | ActivityFlags.NoHistory | ActivityFlags.ClearTop);
            TalbeRaApplication.Instance.CurrentActivity.StartActivity(intent);
        }

        public override void GoToCmdChooseBranch()
        {
            StartActivityWithFlagsFor(typeof(CmdSelectAgencyActivity));
        }

        public override void GoToCmdACCivilStatusPicker()
        {
            StartActivityWithFlagsFor(typeof(CmdSelectCivilStateActivity));
        }

        public override void GoToCmdACProfessionPicker()
        {
            StartActivityWithFlagsFor(typeof(CmdSelectJobActivity));
        }

        public override void GoToCmdACCountryPicker()
        {
            StartActivityWithFlagsFor(typeof(CmdSelectCountryActivity));
        }

        public override void GoToCmdACBirthPlacePicker()
        {
            StartActivityWithFlagsFor(typeof(CmdSelectBirthPlaceActivity));
        }
        
        /// <summary>
        /// Advances the account creation flow when CmdAccountCreationActivity is current; otherwise
        /// the call does nothing.
        /// </summary>
        public override void GoToCmdAccountCreationNextPage()
        {
            (CrossCurrentActivity.Current.Activity as CmdAccountCreationActivity)?.PushNextStep(true);
        }

        /// <summary>
        /// Steps the account creation flow back one page when CmdAccountCreationActivity is
        /// current.
        /// </summary>
        public override void GoToCmdAccountCreationPreviousPage()
        {
            (CrossCurrentActivity.Current.Activity as CmdAccountCreationActivity)?.PopCurrentStep();
        }

        public override void GoToCmdACAlmostThere()
        {
            StartActivityWithFlagsFor(typeof(CmdACAlmostThereActivity));
        }
        
        public override void GoToCmdACVCSetPin()
        {
            StartActivityWithFlagsFor(typeof(CmdACVCSetPinActivity));
        }
        
        public override void GoToCmdACVCConfirmPin()
        {
            StartActivityWithFlagsFor(typeof(CmdACVCConfirmPinActivity));
        }

        public override void GoToCmdACSMSCode()
        {
            StartActivityWithFlagsFor(typeof(CmdACSMSActivity));
        }

        public override void GoToCmdContactUser()
        {
            StartActivityWithFlagsFor(typeof(CmdContactUserActivity));
        }

        public override void GoToCmdContactUserError()
        {
            StartActivityWithFlagsFor(typeof(CmdContactUserErrorActivity));
        }

        /// <summary>
        /// Shows the deposit popup only while the shared popup flag is false. The dialog is hosted
        /// in the child fragment manager of the drawer's current fragment, so the current activity
        /// is taken to be a NavigationDrawerActivity here. The flag is then set only if the current
        /// activity is available and is the drawer.
        /// </summary>
        public override void GoToCmdDepositPopup()
        {
            if (!_hasPopupAppeared)
            {
                var navigationDrawer = CrossCurrentActivity.Current.Activity as NavigationDrawerActivity;
                var fragment = navigationDrawer.CurrentFragment;
                _confirmationDepositDialog = new CmdDepositPopupFragment();
                _confirmationDepositDialog.SetStyle(2, Resource.Style.PopupDialogTheme);
                // Showing through the fragment's child manager ties the dialog to that fragment.
                // The "dialog" tag names it within that manager.
                _confirmationDepositDialog.Show(fragment.ChildFragmentManager, "dialog");
            }

            // When the current activity is missing, finishing or not the drawer, the method
            // returns before setting the flag, so a later call may show the popup again.
            if (!IsActivityAvailable() || !(CrossCurrentActivity.Current.Activity is NavigationDrawerActivity))
            {
                return;
            }

            _hasPopupAppeared = true;
        }

        /// <summary>
        /// Uses the same show-then-flag pattern as GoToCmdDepositPopup, on the same flag. If the
        /// deposit popup has already appeared, this popup is not shown either.
        /// </summary>
        public override void GoToCmdPCRPopup()
        {
            if (!_hasPopupAppeared)
            {
                var currentFragment = (CrossCurrentActivity.Current.Activity as NavigationDrawerActivity).CurrentFragment;
                _confirmationDialog = new CmdPCRPopupFragment();
                _confirmationDialog.SetStyle(2, Resource.Style.PopupDialogTheme);
                _confirmationDialog.Show(currentFragment.ChildFragmentManager, "dialog");
            }

            if (!IsActivityAvailable() || !(CrossCurrentActivity.Current.Activity is NavigationDrawerActivity))
            {
                return;
            }

            _hasPopupAppeared = true;
        }

        /// <summary>
        /// Shows a warning dialog once per session and returns a task that completes when that
        /// dialog is dismissed, so callers can await the user closing it.
        /// </summary>
        public override Task GoToDocumentValidation(string message, string buttonText)
        {
            if(!_hasDocPopupAppeared)
            {
                // The TaskCompletionSource turns the dialog's dismissal into an awaitable Task.
                // TrySetResult does nothing if the task is already complete.
                var completionSource = new TaskCompletionSource<bool>();
                var dialog = new Dialog(Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity, Resource.Style.WarningDialogTheme);
                dialog.SetContentView(Resource.Layout.warning_document_modal);
                var messageText = dialog.FindViewById<TextView>(Resource.Id.warning_message);
                var button = dialog.FindViewById<Button>(Resource.Id.warning_dismiss_button);

                messageText.Text = message;
                button.Text = buttonText;

                // The button dismisses and then disposes the dialog. Dismissing raises
                // DismissEvent, which completes the task.
                button.Click += (sender, evt) =>
                {
                    dialog.Dismiss();
                    dialog.Dispose();
                };

                // DismissEvent fires on any dismissal, not only through the button, so the
                // awaiting caller is released however the dialog closes.
                dialog.DismissEvent += (sender, e) =>
                {
                    // This signals that the alert window has been closed
                    completionSource.TrySetResult(true);
                };

                dialog.Show();

                // The flag is set right after Show, and the pending task is returned, to complete
                // only when the dialog is dismissed.
                _hasDocPopupAppeared = true;
                return completionSource.Task;
            }

            // After the first showing, every call returns an already completed task, so awaiting
            // it continues at once.
            if (!IsActivityAvailable() || !(CrossCurrentActivity.Current.Activity is NavigationDrawerActivity))
            {
                return Task.CompletedTask;
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Dismisses and clears the card request popup before opening the card list.
        /// _hasPopupAppeared stays set, so the popup is not offered again.
        /// </summary>
        public override void GoToCmdPCRCardList()
        {
            _confirmationDialog?.Dismiss();
            _confirmationDialog = null;
            
            StartActivityWithFlagsFor(typeof(CmdPCRCardListActivity));
        }
        
        /// <summary>
        /// NoHistory with ClearTop: the info screen is not kept on the stack once the user leaves
        /// it.
        /// </summary>
        public override void GoToCmdPCRKnowMore()
        {
            StartActivityWithFlagsFor(typeof(CmdPCRKnowMoreActivity), ActivityFlags.NoHistory | ActivityFlags.ClearTop);
        }

        public override void GoToCmdPCRAssociateCard()
        {
            StartActivityWithFlagsFor(typeof(CmdPCRAssociateAccActivity));
        }
        
        public override void GoToCmdRequestCardName()
        {
            StartActivityWithFlagsFor(typeof(CmdPCRCardNameActivity));
        }

        public override void GoToCmdPCRGeneralConditions()
        {
            StartActivityWithFlagsFor(typeof(CmdPCRGeneralConditionsActivity));
        }

        public override void GoBackToOriginFromCmdPCR()
        {
            GoToCards();
        }

        public override void GoToCmdPCRShippingAddress()
        {
            StartActivityWithFlagsFor(typeof(CmdPCRShippingAddressActivity));
        }
        
        public override void GoToCmdPCRCardDetails()
        {
            StartActivityWithFlagsFor(typeof(CmdPCRCardDetailsActivity));
        }
        
        public override void GoToCmdPCRUserCardSuccess()
        {
            StartActivityWithFlagsFor(typeof(CmdPCRUserCardSuccessActivity));
        }
        
        public override void GoToCmdPCRAskPin()
        {
            StartActivityWithFlagsFor(typeof(CmdPCRAskPinActivity));
        }
        
        public override void GoToCmdPCRAskPinSuccess()
        {
            StartActivityWithFlagsFor(typeof(CmdPCRAskPinSuccessActivity));
        }

        /// <summary>
        /// Opens the challenge with CmdPCRPinActivity and the default title, info message and home
        /// button. enableBackButton is not passed on.
        /// </summary>
        public override void GoToCmdPCRChallenge(
            ChallengePositionsData challengePositionsData,
            ChallengeFinish challengeFinish,
            Action backNavigationAction,
            Action<OutputData> challengeCompletedWithSuccess,
            bool enableBackButton = false,
            Action challengeCompletedWithErrorNavigation = null)
        {
            var intent = GetChallengeIntentAndDefineActions(challengePositionsData, challengeFinish, typeof(CmdPCRPinActivity),
                challengeCompletedWithSuccess, backNavigationAction, challengeCompletedWithErrorNavigation);
            TalbeRaApplication.Instance.CurrentActivity.StartActivity(intent);
        }

        public override void GoToCmdPCRAskPinSMS()
        {
           StartActivityWithFlagsFor(typeof(CmdPCRAskPinSMSActivity));
        } 
        
        
        /// <summary>
        /// The VCR methods open the virtual card request screens, each with SingleTop only.
        /// </summary>
        public override void GoToCmdVCRAssociateCard()
        {
            StartActivityWithFlagsFor(typeof(CmdVCRAssociateAccActivity));
        }
        
        public override void GoToCmdVCRGeneralConditions()
        {
            StartActivityWithFlagsFor(typeof(CmdVCRGeneralConditionsActivity));
        }
        
        public override void GoToCmdVCRSetPin()
        {
            StartActivityWithFlagsFor(typeof(CmdVCRSetPinActivity));
        }

        public override void GoToCmdVCRConfirmPin()
        {
            // The activity type is written with its namespace path
            // Activities.Cmd.VirtualCardRequest, which selects the class from that namespace.
            StartActivityWithFlagsFor(typeof(Activities.Cmd.VirtualCardRequest.CmdVCRConfirmPinActivity));
        }

        public override void GoToCmdVCRComplete()
        {
            StartActivityWithFlagsFor(typeof(CmdVCRCompleteActivity));
        }

        public override void GoToDPNetKnowMore()
        {
            StartActivityWithFlagsFor(typeof(DPNetKnowMoreActivity));
        }

        public override void GoToDPNetHowItWorks()
        {
            StartActivityWithFlagsFor(typeof(DPNetHowItWorksActivity));
        }
        
        public override void GoToDPNetAccountSelection()
        {
            StartActivityWithFlagsFor(typeof(DPNetAccountSelectionActivity));
        }

        public override void GoToDPNetDeadlineConfiguration()
        {
            StartActivityWithFlagsFor(typeof(DPNetDeadlineConfigurationActivity));
        }

        /// <summary>
        /// Opens the same deadline configuration activity as GoToDPNetDeadlineConfiguration.
        /// </summary>
        public override void GoToDPNetPlusDeadlineConfiguration()
        {
            StartActivityWithFlagsFor(typeof(DPNetDeadlineConfigurationActivity));
        }

        public override void GoToDPNetAccountSelector()
        {
            StartActivityWithFlagsFor(typeof(DPNetAccountSelectionListActivity));
        }
        
        public override void GoToDPNetSetAmount()
        {
            StartActivityWithFlagsFor(typeof(DPNetSetAmountActivity));
        }

        /// <summary>
        /// Opens the same amount activity as GoToDPNetSetAmount.
        /// </summary>
        public override void GoToDPNetPlusSetAmount()
        {
            StartActivityWithFlagsFor(typeof(DPNetSetAmountActivity));
        }

        public override void GoToDPNetDataConfirmation()
        {
            StartActivityWithFlagsFor(typeof(DPNetDataConfirmationActivity));
        }

        public override void GoToDPNetContractComplete()
        {
            StartActivityWithFlagsFor(typeof(DPNetContractCompleteActivity));
        }

        public override void GoToDPNetContract()
        {
            StartActivityWithFlagsFor(typeof(DPNetOnboardActivity));
        }
        
        public override void GoToDPNetList()
        {
            StartActivityWithFlagsFor(typeof(DPNetListActivity));
        }
        
        /// <summary>
        /// ClearTop reuses a detail screen already on the stack and closes the screens above it;
        /// GoBackToDpNetDetail does the same.
        /// </summary>
        public override void GoToDpNetDetail()
        {
            StartActivityWithFlagsFor(typeof(DPNetDetailActivity), ActivityFlags.ClearTop);
        }
        
        /// <summary>
        /// ClearTop also applies here, so an existing movement detail screen is brought back with
        /// the screens above it closed.
        /// </summary>
        public override void GoToDpNetMovementDetail()
        {
            StartActivityWithFlagsFor(typeof(DPNetMovementDetailActivity), ActivityFlags.ClearTop);
        }

        public override void GoToDpNetSelectLiquidation()
        {
            StartActivityWithFlagsFor(typeof(DPNetSelectLiquidationActivity));
        }

        public override void GoToDpNetTotalLiquidation()
        {
            StartActivityWithFlagsFor(typeof(DPNetTotalLiquidationConfirmationActivity));
        }

        public override void GoToDpNetTotalLiquidationComplete()
        {
            StartActivityWithFlagsFor(typeof(DPNetTotalLiquidationCompleteActivity));
        }

        public override void GoToDpNetPartialLiquidation()
        {
            StartActivityWithFlagsFor(typeof(DPNetPartialLiquidationSelectAmountActivity));
        }

        public override void GoToDpNetPartialLiquidationDataConfirmation()
        {
            StartActivityWithFlagsFor(typeof(DPNetPartialLiquidationConfirmationActivity));
        }

        public override void GoToDpNetPartialLiquidationComplete()
        {
            StartActivityWithFlagsFor(typeof(DPNetPartialLiquidationCompleteActivity));
        }

        public override void GoBackToDpNetDetail()
        {
            StartActivityWithFlagsFor(typeof(DPNetDetailActivity), ActivityFlags.ClearTop);
        }
        
        /// <summary>
        /// ClearTop returns to the list screen on the stack, dropping the detail and liquidation
        /// screens above it.
        /// </summary>
        public override void GoBackToDpNetList()
        {
            StartActivityWithFlagsFor(typeof(DPNetListActivity), ActivityFlags.ClearTop);
        }

        /// <summary>
        /// NoHistory keeps the error screen off the back stack once the user leaves it. The invalid
        /// amount error below uses the same flag.
        /// </summary>
        public override void GoToDPNetPartialLiquidationEqualsTotalError()
        {
            StartActivityWithFlagsFor(typeof(DPNetPartialLiquidationEqualsTotalErrorActivity), ActivityFlags.NoHistory);
        }

        public override void GoToDPNetPartialLiquidationInvalidAmountError()
        {
            StartActivityWithFlagsFor(typeof(DPNetPartialLiquidationInvalidAmountErrorActivity), ActivityFlags.NoHistory);
        }


        public override void GoToCardsVCOperations()
        {
            StartActivityWithFlagsFor(typeof(CardsVCOperationsActivity));
        }

        public override void GoToCmdVCROperations()
        {
            StartActivityWithFlagsFor(typeof(CmdVCROperationsActivity));
        }

        /// <summary>
        /// Delegates to GoToMpIntegratedPosition, which already clears the screens above an
        /// existing instance.
        /// </summary>
        public override void GoBackToMpIntegratedPosition()
        { 
            GoToMpIntegratedPosition();
        }

        /// <summary>
        /// Builds the intent directly with SingleTop and ClearTop, which reuses an integrated
        /// position screen on the stack and closes the screens above it.
        /// </summary>
        public override void GoToMpIntegratedPosition()
        {
            var intent =  new Intent(TalbeRaApplication.Instance.CurrentActivity, typeof(MpIntegratedPositionActivity));
            intent.AddFlags(ActivityFlags.SingleTop | ActivityFlags.ClearTop);
            TalbeRaApplication.Instance.CurrentActivity.StartActivity(intent);
        }

        /// <summary>
        /// ClearTop returns to an objectives list already on the stack.
        /// </summary>
        public override void GoToMpObjectivesList()
        {
            StartActivityWithFlagsFor(typeof(MpObjectivesActivity),ActivityFlags.ClearTop);
        }

        /// <summary>
        /// The target depends on EvreTor.Instance.SavingsAccountId. For example, a null or empty id
        /// opens MpOnBoardingActivity, while any non-empty id skips onboarding and opens
        /// MpIntegratedPositionActivity. Both use SingleTop with ClearTop.
        /// </summary>
        public override void GoToMpOnBoarding()
        {
            var intent = !string.IsNullOrEmpty(EvreTor.Instance.SavingsAccountId)
                ? new Intent(TalbeRaApplication.Instance.CurrentActivity, typeof(MpIntegratedPositionActivity))
                : new Intent(TalbeRaApplication.Instance.CurrentActivity, typeof(MpOnBoardingActivity));
            
            intent.AddFlags(ActivityFlags.SingleTop | ActivityFlags.ClearTop);
            TalbeRaApplication.Instance.CurrentActivity.StartActivity(intent);
        }
        
        public override void GoToMpObjectiveDetailed()
        {
            StartActivityWithFlagsFor(typeof(MpObjectiveDetailedActivity));
        }

        /// <summary>
        /// ClearTop returns to the objective detail screen on the stack, closing the flow screens
        /// above it.
        /// </summary>
        public override void GoBackToMpObjectiveDetailed()
        {
            StartActivityWithFlagsFor(typeof(MpObjectiveDetailedActivity), ActivityFlags.ClearTop);
        }

        public override void GoToMpOnboardingCreateFirstObjective()
        {
            StartActivityWithFlagsFor(typeof(MpOnboardDefineObjectiveActivity));
        }
        
        public override void GoToMpSetName()
        {
            StartActivityWithFlagsFor(typeof(MpSetNameActivity));
        }

        public override void GoToMpSetCategory()
        {
            StartActivityWithFlagsFor(typeof(MpSetCategoryActivity));
        }

        public override void GoToMpSetPhoto()
        {
            StartActivityWithFlagsFor(typeof(MpSetPhotoActivity));
        }

        public override void GoToMpSetAmount()
        {
            StartActivityWithFlagsFor(typeof(MpSetAmountActivity));
        }

        public override void GoToMpManagementSetParameters()
        {
            StartActivityWithFlagsFor(typeof(MpSetParametersActivity));
        }

        public override void GoToMpManagementComplete()
        {
            StartActivityWithFlagsFor(typeof(MpManagementCompleteActivity));
        }

        public override void GoToMpGoalComplete()
        {
            StartActivityWithFlagsFor(typeof(MpGoalCompleteActivity));
        }
        
        public override void GoToMpDocumentation()
        {
            StartActivityWithFlagsFor(typeof(MpOnboardDocumentationActivity));
        }

        public override void GoToMpSummary()
        {
            StartActivityWithFlagsFor(typeof(MpOnboardSummaryActivity));
        }

        public override void GoToMpConclusion()
        {
            StartActivityWithFlagsFor(typeof(MpOnboardConclusionActivity));
        }

        public override void GoToMpAssociatedAccount()
        {
            StartActivityWithFlagsFor(typeof(MpAssociatedAccountActivity));
        }
        
        public override void GoToMpAccountSelector()
        {
            StartActivityWithFlagsFor(typeof(MpAccountSelectorActivity));
        }

        /// <summary>
        /// Opens the challenge with MpChallengeActivity and the default title, info message and
        /// home button. The callbacks go to FinishBlockStatic like the other challenges.
        /// </summary>
        public override void GoToMpChallenge(
            ChallengePositionsData challengePositionsData,
            ChallengeFinish challengeFinish,
            Action backNavigationAction,
            Action<OutputData> challengeCompletedWithSuccess,
            bool enableBackButton = false,
            Action challengeCompletedWithErrorNavigation = null)
        {
            var intent = GetChallengeIntentAndDefineActions(challengePositionsData, challengeFinish, typeof(MpChallengeActivity),
                challengeCompletedWithSuccess, backNavigationAction, challengeCompletedWithErrorNavigation);
            TalbeRaApplication.Instance.CurrentActivity.StartActivity(intent);
        }

        public override void GoToMpReinforce()
        {
            StartActivityWithFlagsFor(typeof(MpReinforceActivity));
        }

        public override void GoToMpReinforceConfirmation()
        {
            StartActivityWithFlagsFor(typeof(MpReinforcementConfirmationActivity));
        }

        public override void GoToMpReinforced()
        {
            StartActivityWithFlagsFor(typeof(MpReinforceCompleteActivity));
        }

        public override void GoToMpTransfer()
        {
            StartActivityWithFlagsFor(typeof(MpTransferAmountActivity));
        }

        public override void GoToMpTransferObjectiveSelection()
        {
            StartActivityWithFlagsFor(typeof(MpTransferObjectiveSelectionActivity));
        }

        public override void GoToMpTransferConfirmation()
        {
            StartActivityWithFlagsFor(typeof(MpTransferConfirmationActivity));
        }

        public override void GoToMpTransferComplete()
        {
            StartActivityWithFlagsFor(typeof(MpTransferCompleteActivity));
        }

        public override void GoToMpObjectiveLiquidationSelection()
        {
            StartActivityWithFlagsFor(typeof(MpObjectiveLiquidationSelectionActivity));
        }

        public override void GoToMpObjectiveLiquidateTotal()
        {
            StartActivityWithFlagsFor(typeof(MpLiquidateTotalAmountActivity));
        }

        public override void GoToMpObjectiveLiquidateTotalSummary()
        {
            StartActivityWithFlagsFor(typeof(MpLiquidateTotalSummaryActivity));
        }

        public override void GoToMpObjectiveLiquidateTotalConfirmation()
        {
            StartActivityWithFlagsFor(typeof(MpLiquidateTotalConfirmationActivity));
        }

        public override void GoToMpObjectiveLiquidateTotalComplete()
        {
            StartActivityWithFlagsFor(typeof(MpLiquidatedTotalCompleteActivity));
        }

        public override void GoToMpObjectiveLiquidatePartial()
        {
            StartActivityWithFlagsFor(typeof(MpLiquidatePartialAmountActivity));
        }

        public override void GoToMpObjectiveLiquidatePartialSummary()
        {
            StartActivityWithFlagsFor(typeof(MpLiquidatePartialSummaryActivity));
        }

        public override void GoToMpObjectiveLiquidatePartialConfirmation()
        {
            StartActivityWithFlagsFor(typeof(MpLiquidatePartialConfirmationActivity));
        }

        public override void GoToMpObjectiveLiquidatePartialComplete()
        {
            StartActivityWithFlagsFor(typeof(MpLiquidatedPartialCompleteActivity));
        }

        public override void GoToChangeName()
        {
            StartActivityWithFlagsFor(typeof(MpChangeNameActivity));
        }

        public override void GoToChangeCategory()
        {
            StartActivityWithFlagsFor(typeof(MpChangeCategoryActivity));
        }

        public override void GoToChangePhoto()
        {
            StartActivityWithFlagsFor(typeof(MpChangePhotoActivity));
        }

        public override void GoToChangeParameters()
        {
            StartActivityWithFlagsFor(typeof(MpChangeParametersActivity));
        }
        
        public override void GoToMpAccountLiquidationSelection()
        {
            StartActivityWithFlagsFor(typeof(MpAccountLiquidationSelectionActivity));
        }
        
        public override void GoToMpAccountLiquidateTotal()
        {
            // The activity type is written with its full namespace path, which picks the class
            // from the TotalLiquidation namespace.
            StartActivityWithFlagsFor(typeof(MelraTia.Droid.Activities.MyProject.MpLiquidation.MpAccountLiquidation.TotalLiquidation.MpAccountLiquidationConfirmationActivity));
        }
        
        public override void GoToMpAccountLiquidateTotalComplete()
        {
            StartActivityWithFlagsFor(typeof(MpAccountLiquidationTotalCompleteActivity));
        }
        
        public override void GoToMpAccountLiquidateTotalConfirmation()
        {
            StartActivityWithFlagsFor(typeof(MpAccountLiquidateTotalConfirmationActivity));
        }

        public override void GoToMpSyncAccountLiquidatePartialParameters()
        {
            StartActivityWithFlagsFor(typeof(MpSyncAccountLiquidatePartialParametersActivity));
        }
        
        public override void GoToMpAccountLiquidatePartial()
        {
            StartActivityWithFlagsFor(typeof(MpAccountLiquidatePartialActivity));
        }
        
        public override void GoToMpAccountLiquidatePartialParameters()
        {
            StartActivityWithFlagsFor(typeof(MpAccountLiquidatePartialParametersActivity));
        }
        
        public override void GoToMpAccountLiquidatePartialConfirmation()
        {
            StartActivityWithFlagsFor(typeof(MpAccountLiquidatePartialConfirmationActivity));
        }
        
        public override void GoToMpAccountLiquidatePartialComplete()
        {
            StartActivityWithFlagsFor(typeof(MpAccountLiquidationPartialCompleteActivity));
        }
        
        public override void GoToMpSyncAccountLiquidatePartialConfirmation()
        {
            StartActivityWithFlagsFor(typeof(MpSyncAccountLiquidatePartialConfirmationActivity));
        }

        /// <summary>
        /// Returns through GoToMainMenu, which reopens the drawer and resets the menu selection.
        /// </summary>
        public override void GoBackToCwRoot()
        {
            GoToMainMenu();
        }

        public override void GoToCwCardsList()
        {
            StartActivityWithFlagsFor(typeof(CwCardsListActivity));
        }

        /// <summary>
        /// From card management the card already has its virtual card, so the screen skips
        /// requesting one; the flag travels as an intent extra.
        /// </summary>
        public override void GoToCwActivation(bool fromManagement = false)
        {
            // SingleTop is OR-ed onto the existing flags. The extra key comes from
            // CwActivationActivity.FromManagementExtra, so sender and receiver share one name.
            var intent = new Intent(TalbeRaApplication.Instance.CurrentActivity, typeof(CwActivationActivity));
            intent.SetFlags(intent.Flags | ActivityFlags.SingleTop);
            intent.PutExtra(CwActivationActivity.FromManagementExtra, fromManagement);
            TalbeRaApplication.Instance.CurrentActivity.StartActivity(intent);
        }

        public override void GoToCwSetPin()
        {
            StartActivityWithFlagsFor(typeof(CwSetPinActivity));
        }

        public override void GoToCwSetConfirmPin()
        {
            StartActivityWithFlagsFor(typeof(CwSetConfirmPinActivity));
        }

        public override void GoToCwComplete()
        {
            StartActivityWithFlagsFor(typeof(CwCompleteActivity));
        }

        public override void GoToCwActivationError()
        {
            StartActivityWithFlagsFor(typeof(CwActivationErrorActivity));
        }

        public override void GoToCwActivationPinError()
        {
            StartActivityWithFlagsFor(typeof(CwActivationPinErrorActivity));
        }

        public override void GoToCwAuthenticationError()
        {
            StartActivityWithFlagsFor(typeof(CwAuthenticationErrorActivity));
        }

        /// <summary>
        /// Back to the activation screen already on the stack, dropping the screens above it.
        /// </summary>
        public override void GoBackToCwActivation()
        {
            StartActivityWithFlagsFor(typeof(CwActivationActivity), ActivityFlags.ClearTop);
        }

        public override void GoToCwVCOperations()
        {
            StartActivityWithFlagsFor(typeof(CwVCOperationsActivity));
        }

        /// <summary>
        /// The CAP methods below open the credit screens with SingleTop only, unless a flag is
        /// passed.
        /// </summary>
        public override void GoToCapOnBoarding()
        {
            StartActivityWithFlagsFor(typeof(ObsaBexOnBoardingActivity));
        }

        public override void GoToCapCreditInfo()
        {
            StartActivityWithFlagsFor(typeof(CAProntoSummaryActivity));
        }

        public override void GoToCapSimulation()
        {
            StartActivityWithFlagsFor(typeof(ObsaBexSimulatorActivity));
        }

        public override void GoToCapAssociatedAccount()
        {
            StartActivityWithFlagsFor(typeof(CAProntoAssociatedAccountActivity));
        }

        public override void GoToCapAccountSelector()
        {
            StartActivityWithFlagsFor(typeof(CAProntoSelectorAccountActivity));
        }

        public override void GoToCapPreHire()
        {
            StartActivityWithFlagsFor(typeof(CAProntoPreHireActivity));
        }

        public override void GoToCapCreditHire()
        {
            StartActivityWithFlagsFor(typeof(ObsaBexHiringActivity));
        }

        public override void GoToCapCreditComplete()
        {
            StartActivityWithFlagsFor(typeof(ObsaBexCreditCompleteActivity));
        }

        public override void GoToCapLiquidationSelection()
        {
            StartActivityWithFlagsFor(typeof(CAProntoLiquidationSelectionActivity));
        }

        public override void GoToCapLiquidateTotalConfirmation()
        {
            StartActivityWithFlagsFor(typeof(CAProntoLiquidateTotalConfirmationActivity));
        }

        public override void GoToCapLiquidateTotalComplete()
        {
            StartActivityWithFlagsFor(typeof(CAProntoLiquidationTotalCompleteActivity));
        }

        public override void GoToCapLiquidatePartial()
        {
            StartActivityWithFlagsFor(typeof(CAProntoLiquidatePartialActivity));
        }

        public override void GoToCapCredits()
        {
            StartActivityWithFlagsFor(typeof(CAProntoCreditsActivity));
        }

        public override void GoToCapCreditDetail()
        {
            StartActivityWithFlagsFor(typeof(ObsaBexCreditDetailActivity));
        }

        public override void GoToCapLiquidatePartialConfirmation()
        {
            StartActivityWithFlagsFor(typeof(CAProntoLiquidatePartialConfirmationActivity));
        }

        public override void GoToCapLiquidatePartialComplete()
        {
            StartActivityWithFlagsFor(typeof(CAProntoLiquidationPartialCompleteActivity));
        }

        public override void GoToCapRevokeCredit()
        {
            StartActivityWithFlagsFor(typeof(CAProntoRevokeCreditActivity));
        }

        public override void GoToCapRevokeCreditComplete()
        {
            StartActivityWithFlagsFor(typeof(CAProntoRevokeCompleteActivity));
        }

        /// <summary>
        /// Opens the challenge with ObsaBexPinActivity and the default title, info message and home
        /// button. Its callbacks replace any stored by an earlier challenge.
        /// </summary>
        public override void GoToCapChallenge(
            ChallengePositionsData challengePositionsData,
            ChallengeFinish challengeFinish,
            Action backNavigationAction,
            Action<OutputData> challengeCompletedWithSuccess,
            bool enableBackButton = false,
            Action challengeCompletedWithErrorNavigation = null
        )
        {
            var intent = GetChallengeIntentAndDefineActions(challengePositionsData, challengeFinish, typeof(ObsaBexPinActivity),
                challengeCompletedWithSuccess, backNavigationAction, challengeCompletedWithErrorNavigation);
            TalbeRaApplication.Instance.CurrentActivity.StartActivity(intent);
        }

        /// <summary>
        /// ClearTop returns to a credits list already on the stack and closes the screens above it.
        /// </summary>
        public override void GoBackToCredits()
        {
            StartActivityWithFlagsFor(typeof(CAProntoCreditsActivity), ActivityFlags.ClearTop);
        }

        /// <summary>
        /// ClearTop returns to a credit detail screen already on the stack.
        /// </summary>
        public override void GoBackToCreditDetail()
        {
            StartActivityWithFlagsFor(typeof(ObsaBexCreditDetailActivity), ActivityFlags.ClearTop);
        }

        /// <summary>
        /// Each document viewer has its own activity type. These methods only open it with
        /// SingleTop and pass no document data.
        /// </summary>
        public override void GoToDocCmdFin() 
        {
            StartActivityWithFlagsFor(typeof(DocCmdFINActivity));
        }

        public override void GoToDocCmdFid()
        {
            StartActivityWithFlagsFor(typeof(DocCmdFIDActivity));
        }

        public override void GoToDocCmdDic()
        {
            StartActivityWithFlagsFor(typeof(DocCmdDICActivity));
        }

        public override void GoToDocCmdCG()
        {
            StartActivityWithFlagsFor(typeof(DocCmdCGActivity));
        }

        public override void GoToDocCmdGDPR()
        {
            StartActivityWithFlagsFor(typeof(DocCmdGDPRActivity));
        }

        public override void GoToDocCmdRS()
        {
            StartActivityWithFlagsFor(typeof(DocCmdRSActivity));
        }

        public override void GoToDocCmdVCRCG()
        {
            StartActivityWithFlagsFor(typeof(DocCmdVCRCGActivity));
        }
        
        public override void GoToDocCmdPCRCG()
        {
            StartActivityWithFlagsFor(typeof(DocCmdPCRCGActivity));
        }

        public override void GoToDocMpOBFIN()
        {
            StartActivityWithFlagsFor(typeof(DocMpOBFINActivity));
        }

        public override void GoToDocMpOBCG()
        {
            StartActivityWithFlagsFor(typeof(DocMpOBCGActivity));
        }

        public override void GoToDocMpOBFID()
        {
            StartActivityWithFlagsFor(typeof(DocMpOBFIDActivity));
        }

        public override void GoToDocMpDcFIN()
        {
            StartActivityWithFlagsFor(typeof(DocMpDcFINActivity));
        }

        public override void GoToDocMpDcCG()
        {
            StartActivityWithFlagsFor(typeof(DocMpDcCGActivity));
        }

        public override void GoToDocMpDcFID()
        {
            StartActivityWithFlagsFor(typeof(DocMpDcFIDActivity));
        }

        public override void GoToDocMpCoFIN()
        {
            StartActivityWithFlagsFor(typeof(DocMpCoFINActivity));
        }

        public override void GoToDocMpCoCG()
        {
            StartActivityWithFlagsFor(typeof(DocMpCoCGActivity));
        }

        public override void GoToDocMpCoFID()
        {
            StartActivityWithFlagsFor(typeof(DocMpCoFIDActivity));
        }

        public override void GoToDocCapFIN()
        {
            StartActivityWithFlagsFor(typeof(DocCapFINActivity));
        }

        public override void GoToDocCapPlan()
        {
            StartActivityWithFlagsFor(typeof(DocCapPlanActivity));
        }

        public override void GoToDocCapPHCA()
        {
            StartActivityWithFlagsFor(typeof(DocCapPHCAActivity));
        }

        public override void GoToDocCapPHPlan()
        {
            StartActivityWithFlagsFor(typeof(DocCapPHPlanActivity));
        }

        public override void GoToDocCapPHFIN()
        {
            StartActivityWithFlagsFor(typeof(DocCapPHFINActivity));
        }

        public override void GoToDocCapCHFIN()
        {
            StartActivityWithFlagsFor(typeof(DocCapCHFINActivity));
        }

        public override void GoToDocDPNetDcFID()
        {
            StartActivityWithFlagsFor(typeof(DocDPNetDcFIDActivity));
        }

        public override void GoToDocDPNetDcFIN()
        {
            StartActivityWithFlagsFor(typeof(DocDPNetDcFINActivity));
        }

        public override void GoToDocDPNetDcCG()
        {
            StartActivityWithFlagsFor(typeof(DocDPNetDcCGActivity));
        }

        public override void GoToDocDPNetObFID()
        {
            StartActivityWithFlagsFor(typeof(DocDPNetObFIDActivity));
        }

        public override void GoToDocDPNetObFIN()
        {
            StartActivityWithFlagsFor(typeof(DocDPNetObFINActivity));
        }

        public override void GoToDocDPNetObCG()
        {
            StartActivityWithFlagsFor(typeof(DocDPNetObCGActivity));
        }
        
        /// <summary>
        /// Always adds SingleTop. ClearTop is added only when the core has no dashboard view model,
        /// and pending operation data is attached when it is given.
        /// </summary>
        public override void GoToValmeLixConfirmation(ValmeLixPendingOperationData pendingOperationData = null)
        {
            var intent = new Intent(TalbeRaApplication.Instance.CurrentActivity, typeof(ValmeLixConfirmationActivity));
            intent.SetFlags(intent.Flags | ActivityFlags.SingleTop);

            // Example: with HasDashboardVM false, the flags become SingleTop | ClearTop, so an
            // existing confirmation screen is reused with the screens above it closed. With it
            // true, only SingleTop applies.
            if (!EvreTor.Instance.HasDashboardVM)
            {
                intent.AddFlags(ActivityFlags.ClearTop);
            }

            if (pendingOperationData != null)
            {
                // The pending operation is serialized to a JSON string, because an intent carries
                // simple values. The confirmation screen reads it under PendingObjectKey, and a
                // null argument leaves the extra out.
                intent.PutExtra(ValmeLixConfirmationActivity.PendingObjectKey, JsonConvert.SerializeObject(pendingOperationData));
            }

            TalbeRaApplication.Instance.CurrentActivity.StartActivity(intent);
        }

        /// <summary>
        /// Swaps the operations list fragment into the drawer when it is current, and otherwise
        /// reopens the drawer.
        /// </summary>
        public override void GoToValmeLixAlerts()
        {
            if (!ReplaceNavigationDrawerFragment(new ValmeLixOperationsListFragment()))
            {
                GoToNavigationDrawer();
            }
        }

        /// <summary>
        /// The two message parts travel as the "message" and "message_bold" extras. SingleTop is
        /// OR-ed onto the existing flags.
        /// </summary>
        public override void GoToValmeLixAuthComplete(string messageText, string messageBoldText)
        {
            var intent = new Intent(TalbeRaApplication.Instance.CurrentActivity, typeof(ValmeLixAuthenticationCompleteActivity));
            
            intent.SetFlags(intent.Flags | ActivityFlags.SingleTop);

            intent.PutExtra("message", messageText);
            intent.PutExtra("message_bold", messageBoldText);

            TalbeRaApplication.Instance.CurrentActivity.StartActivity(intent);
        }

        /// <summary>
        /// When a dashboard view model exists, it only finishes the current screen through GoBack.
        /// Otherwise it goes through GoBackToDashboard, which swaps in or reopens the dashboard.
        /// Both paths do the popup cleanup.
        /// </summary>
        public override void GoBackToRootFromValmeLix()
        {
            if (EvreTor.Instance.HasDashboardVM)
            {
                GoBack();
            }
            else
            {
                GoBackToDashboard();
            }
        }

        public override void GoToAppToAppWebview()
        {
            StartActivityWithFlagsFor(typeof(A2AWebViewActivity));
        }

        /// <summary>
        /// Returns through GoToMainMenu, so the menu selection is reset as well.
        /// </summary>
        public override void GoBackToRootFromA2A()
        {
            GoToMainMenu();
        }

        /// <summary>
        /// This is the common launcher for most methods here. It starts an activity of the given
        /// type from the application's current activity, with SingleTop always set.
        /// </summary>
        void StartActivityWithFlagsFor(Type type, ActivityFlags activityFlags = 0)
        {
            var intent = new Intent(TalbeRaApplication.Instance.CurrentActivity, type);
            // Example: passing ClearTop gives Flags | SingleTop | ClearTop, while the default of 0
            // leaves SingleTop alone. SingleTop makes an instance already on top receive the
            // intent instead of a duplicate being created.
            intent.SetFlags(intent.Flags | ActivityFlags.SingleTop | activityFlags);
            TalbeRaApplication.Instance.CurrentActivity.StartActivity(intent);
        }

        /// <summary>
        /// Returns true after handing the fragment to the drawer's ReplaceFragment, and false when
        /// the drawer is not the current activity. Callers then fall back to reopening the drawer,
        /// and the fragment they built is discarded.
        /// </summary>
        bool ReplaceNavigationDrawerFragment(Fragment fragment)
        {
            var activity = TalbeRaApplication.Instance.CurrentActivity;

            // GetType equality matches only the exact NavigationDrawerActivity class, not a
            // subclass of it.
            if (activity.GetType() == typeof(NavigationDrawerActivity))
            {
                (activity as NavigationDrawerActivity).ReplaceFragment(fragment);
                return true;
            }

            return false;
        }
    }
}
