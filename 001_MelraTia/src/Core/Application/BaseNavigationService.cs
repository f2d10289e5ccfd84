/*
 * Routes deep links to screens and declares the full set of abstract navigation targets that a
 * concrete subclass must supply. The constructor fills a table whose keys decide which view names
 * DeeplinkTo accepts. DeeplinkTo stores the view and its data, then checks the session on a
 * background task and goes to the stored view, to registration or to login. GoToDeeplinkView
 * dispatches on the stored key through its own switch, then clears that key and the application's
 * pending deep-link URL. State is shared through DeeplinkView, DeeplinkParams and the EvreTor
 * singleton, and the app2app route fetches a URL before it opens anything.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using MelraTia.App;
using MelraTia.Core.Models;
using MelraTia.Core.Services.CardWallets;
using MelraTia.Core.Utils;
using meltania.Proxies;
using DorroVan;


namespace MelraTia.Core.Application
{
    /// <summary>
    /// The methods with bodies here call only a few of the abstract members: the four deep-link
    /// targets, GoToRegistration and GoToLogin. Each of these must therefore work when called from
    /// a thread-pool thread.
    /// </summary>
    public abstract class BaseNavigationService : INavigationService
    {
        /// <summary>
        /// Every member marked abstract from here to the end of the class has no body in this class
        /// and must be implemented by each concrete subclass.
        /// </summary>
        public abstract void GoToSplashScreen();
        public abstract void GoToAds();

        /// <summary>
        /// DeeplinkTo reads only the keys of this table, to accept or reject a view name, while
        /// GoToDeeplinkView dispatches through its own switch. A new deep-linkable view must
        /// therefore be added both here and as a case label there. Lookups use the default ordinal
        /// comparer, so "Transfers" is rejected while "transfers" is accepted.
        /// </summary>
        readonly Dictionary<string, Action> _deeplinkableViews = new Dictionary<string, Action>();
        /// <summary>
        /// Only delegates are created here and no navigation runs. Because the method groups refer
        /// to abstract members, each delegate binds to the subclass override on this instance.
        /// </summary>
        public BaseNavigationService()
        {
            _deeplinkableViews["transfers"] = GoToTransactionMenu;
            _deeplinkableViews["cardwallet"] = GoToCwCardsList;
            // A lambda is needed because GoToValmeLixConfirmation takes an optional parameter and so
            // cannot be converted straight to Action. It is called with no pending operation.
            _deeplinkableViews["valmelix"] = () => GoToValmeLixConfirmation();
            // This entry points straight at the webview. GoToDeeplinkView, however, first fetches
            // an A2A URL and opens the webview only if that URL is non-empty.
            _deeplinkableViews["app2app"] = GoToAppToAppWebview;
        }

        /// <summary>
        /// DeeplinkTo sets this and GoToDeeplinkView reads it, because GoToDeeplinkView takes no
        /// parameter. An empty or unknown value matches no case, so GoToDeeplinkView then only
        /// clears the pending state.
        /// </summary>
        public string DeeplinkView { get; set; }

        /// <summary>
        /// GoToDeeplinkView resets DeeplinkView but leaves this array as it is, so it keeps the
        /// data of the last accepted link. A call to DeeplinkTo with no extra arguments stores an
        /// empty array rather than null.
        /// </summary>
        public string[] DeeplinkParams { get; set; }

        /// <summary>
        /// The result reports only whether the view name was accepted. It returns true before the
        /// session check or any navigation has happened, so the caller cannot learn where the user
        /// ends up. For example, DeeplinkTo("cardwallet", "x") stores both values and returns true,
        /// and then GoToCwCardsList runs on the background task if the session is live.
        /// DeeplinkTo("loans") returns false and changes nothing.
        /// </summary>
        public bool DeeplinkTo(string view, params string[] data)
        {
            // A rejected name leaves the previous DeeplinkView and DeeplinkParams as they were. A
            // null name makes the dictionary lookup throw ArgumentNullException.
            if (!_deeplinkableViews.ContainsKey(view)) return false;

            // Both values must be stored before the task starts, because GoToDeeplinkView reads
            // the view from this property rather than from an argument.
            DeeplinkView = view;
            DeeplinkParams = data;

            // The task is not awaited, so the navigation calls below run on a thread-pool thread
            // after DeeplinkTo has already returned. This class does no marshalling back to the
            // main thread, and an exception inside the task does not reach the caller.
            Task.Run(async () =>
            {
                bool hasSession = await GetSessionStatusAsync();
                // There are three outcomes. A live session goes straight to the stored view. If
                // there is no session and the current subscription is null or empty, the user goes
                // to registration. Otherwise the user goes to login with sessionExpired true and
                // savePin false. On both of the last two paths DeeplinkView is not cleared, so a
                // later call to GoToDeeplinkView can still dispatch the pending view.
                if (hasSession)
                    GoToDeeplinkView();
                else if (string.IsNullOrEmpty(EvreTor.Instance.CurrentSubscription))
                    GoToRegistration();
                else
                    GoToLogin(true, false);
            });

            return true;
        }

        /// <summary>
        /// This yields true only when the timeout check passes and the DummyV2 service call then
        /// completes without throwing. A false result from the check counts as no session, and the
        /// service call is skipped.
        /// </summary>
        async Task<bool> GetSessionStatusAsync()
        {
            try
            {
                if (!EvreTor.Instance.CheckForTimeoutAndLogout(false))
                    return false;
                // The result of the call is discarded. Only whether it completes or throws decides
                // the session status.
                await ServiceManager.Current.Invoke<DummyV2>();
                return true;
            }
            catch (Exception)
            {
                // Any exception, whether from the timeout check or from the service call, reads as
                // "no session". DeeplinkTo then sends the user to login or registration instead of
                // surfacing the error.
                return false;
            }
        }

        /// <summary>
        /// Both a non-empty pending URL and completed initialisation are required. GoToDeeplinkView
        /// empties DeepLinkUrl, so this returns false after a dispatch until a new URL is set.
        /// </summary>
        public bool ShouldDeeplink() => !string.IsNullOrEmpty(EvreTor.Instance.DeepLinkUrl)
                                        && EvreTor.Instance.HasRunInit;

        /// <summary>
        /// Cleanup after the switch runs for every value, including null, empty or unknown ones.
        /// For app2app it runs before the background task below has finished, because that task is
        /// not awaited.
        /// </summary>
        public void GoToDeeplinkView()
        {
            switch (DeeplinkView)
            {
                case "transfers":
                    GoToTransactionMenu();
                    break;

                case "cardwallet":
                    GoToCwCardsList();
                    break;

                case "valmelix":
                    GoToValmeLixConfirmation();
                    break;

                case "app2app":
                    // Getting the URL is asynchronous, so this branch hands off to a background
                    // task and the switch continues straight to the cleanup.
                    Task.Run(async () =>
                    {
                        var url = await EvreTor.Instance.GetA2AURL();
                        // A null or empty URL shows the error alert and returns. No analytics
                        // event is sent and the webview is not opened.
                        if (string.IsNullOrEmpty(url))
                        {
                            ShowErrorOnA2AAuthentication();
                            return;
                        }
                        // The analytics event is recorded only on the success path, just before
                        // navigation. The fetched URL itself is not passed on, because
                        // GoToAppToAppWebview takes no arguments.
                        EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.DeeplinkNav, AnalyticsEvents.A2AWebViewNav);
                        GoToAppToAppWebview();
                    });
                    break;
            }

            // Clearing both values makes ShouldDeeplink false. It also turns a repeated call into
            // a no-op until DeeplinkTo stores a new view.
            DeeplinkView = string.Empty;
            EvreTor.Instance.DeepLinkUrl = string.Empty;
        }

        /// <summary>
        /// The message text is looked up with a key, a literal text and the MESSAGE resource
        /// category. The button label uses a key and an empty literal in the CONTROLS category.
        /// </summary>
        void ShowErrorOnA2AAuthentication()
        {
            var application = EvreTor.Instance;
            var message = application.LanguageService["Message_app2app_authentication_error", "!Operação de OpenBanking indisponível. Tente novamente mais tarde!", MelraTia.Core.Language.TextResource.MESSAGE];
            var os = AlriTo.Core.Utils.Environment.DeviceInfo.GetDeviceInfo().Platform;
            // On Android the callback given to the alert calls GoToLogin with its defaults, which
            // are sessionExpired false and savePin false. On every other platform the callback is
            // empty, so nothing more is navigated.
            Action cb = os == Platform.Android ? new Action(() => GoToLogin()) : () => { };
            // The title is empty, and the callback chosen above is handed over unchanged together
            // with a final true flag.
            application.AlertsService.ShowAlert(string.Empty, message, application.LanguageService["Controls_Label_btnNeutral", string.Empty, MelraTia.Core.Language.TextResource.CONTROLS], cb, true);
        }

        /// <summary>
        /// DeeplinkTo calls this when there is no session and no current subscription.
        /// </summary>
        public abstract void GoToRegistration();
        public abstract void GoToSMSCodeConfirmation(string subscriptionID, string deviceID);
        /// <summary>
        /// DeeplinkTo passes sessionExpired true and savePin false, while the A2A error path on
        /// Android relies on both defaults being false. An override keeps these defaults only if it
        /// declares them itself, because calls through the base type use the base declaration's
        /// defaults.
        /// </summary>
        public abstract void GoToLogin(bool sessionExpired = false, bool savePin = false);
        public abstract void GoToDisclaimer(Func<Task<OutputData>> callAfterLogin, Action callIfSignContractRejected);
        public abstract void GoBackToRegistration();
        public abstract void GoBackToAds();
        public abstract void GoBackToCredits();
        public abstract void GoBackToCreditDetail();
        /// <summary>
        /// This is the only challenge entry that also takes a title, an info message and a
        /// home-button flag. The Mp, Cap and CmdPCR variants share its first six parameters only.
        /// </summary>
        public abstract void GoToChallenge(ChallengePositionsData challengePositionsData, ChallengeFinish challengeFinish, Action backNavigationAction, Action<OutputData> challengeCompletedWithSuccess, bool enableBackButton = false, Action challengeCompletedWithErrorNavigation = null, string title = null, string infoMessage = null, bool hasHomeButton = true);
        public abstract void GoToChooseLanguage();
        public abstract void GoToMainMenu();
        public abstract void GoToAccountSelector();
        public abstract void GoBack();
        public abstract void GoBackToDashboard();
        public abstract void GoBackOptional();
        public abstract void LogOut();
        public abstract void ShowHelp(string helpTitleText, string helpMessageText, string closeButtonText);
        public abstract void ShowInformationPopup(string title, string message, string buttonText, bool isJustifyAlignment = false);
        public abstract void GoToGenericItemSelection(string title);
        public abstract void GoToDashboard();
        public abstract void GoToBankBranchesMap();
        public abstract void GoToBankBranchDetail(PointOfInterestData<BalcaoEmpresaData> poi);
        public abstract void GoToContacts();
        public abstract void GoToFingerprintConfiguration();
        public abstract void GoToChangeGDPRPermissions();
        /// <summary>
        /// This is the target of the "transfers" deep link in both the table and the switch.
        /// </summary>
        public abstract void GoToTransactionMenu();
        public abstract void GoBackToTransactionMenu();
        public abstract void GoToForMeMenu();
        public abstract void GoToEnquiries();
        public abstract void GoToIntegratedPosition();
        public abstract void GoToBalanceAndMovements();
        public abstract void GoToMovementsFilter();
        public abstract void GoToMovementDetail();
        public abstract void GoToInsurance();
        public abstract void GoToInsuranceDetail();
        public abstract void GoToIban();
        public abstract void GoToServicesPayments();
        public abstract void GoToCellphonePaymentsOperatorSelection();
        public abstract void GoToCellphonePayment();
        public abstract void GoToStatePayments();
        public abstract void GoToSocialSecurityPayments();
        public abstract void GoToFrequents();
        public abstract void GoToCards();
        public abstract void GoToCardDetail();
        public abstract void GoToCardOperations();
        public abstract void GoToCardMovements(AlriTo.Core.Data.MovementsFilterData filter = null, bool isCreditMovements = false);
        public abstract void GoToCardTransferDo();
        public abstract void GoToCardCampaigns();
        public abstract void GoToCardChangePaymentMethod();
        public abstract void GoToCardPayment();
        public abstract void GoToCardDetailExtended();
        public abstract void GoToCardTransferToPermanent();
        public abstract void GoToCardExtractResume();
        public abstract void GoToCardActivate(AlriTo.Core.Data.ChallengePositionsData challengePositionsData = null);
        public abstract void GoToCardDateFilter();
        public abstract void GoToCardStatementSelector();
        public abstract void GoToChargeBeFree();
        public abstract void GoToCreditCardTransferDOResume();
        public abstract void GoToCreditCardTransferPermanentResume();
        public abstract void GoToCreditCardPaymentResume();
        public abstract void GoToCreditCardChangePaymentMethodResume();
        public abstract void GoToChargeBeFreeResume();
        public abstract void GoToCancelCard();
        public abstract void GoToCancelCardSuccess();
        public abstract void GoBackToCards();
        public abstract void GoToVCPinChangeSet();
        public abstract void GoToVCPinChangeConfirm();
        public abstract void GoToVCChangePinComplete();
        public abstract void GoToBeneficiaries();
        public abstract void GoToStatePaymentsResume();
        public abstract void GoToCellphonePaymentResume();
        public abstract void GoToJalriRoResume();
        public abstract void GoToInterBankTransferResume();
        public abstract void GoToImmediateTransfer();
        public abstract void GoToImmediateTransferResume();
        public abstract void GoToServicesPaymentsResume();
        public abstract void GoToSocialSecurityPaymentsResume();
        public abstract void GoToJalriRo();
        public abstract void GoToInterBankTransfer();
        public abstract void GoToMpOnboardingCreateFirstObjective();
        public abstract void GoToMpSetName();
        public abstract void GoToMpSetCategory();
        public abstract void GoToMpSetPhoto();
        public abstract void GoToMpSetAmount();
        public abstract void GoToMpManagementComplete();
        public abstract void GoToMpGoalComplete();
        public abstract void GoToMpAssociatedAccount();
        public abstract void GoToMpAccountSelector();
        public abstract void GoToMpDocumentation();
        public abstract void GoToMpSummary();
        public abstract void GoToMpConclusion();
        public abstract void GoToMpIntegratedPosition();
        public abstract void GoBackToMpIntegratedPosition();
        public abstract void GoToMpObjectivesList();
        public abstract void GoToMpObjectiveDetailed();
        public abstract void GoBackToMpObjectiveDetailed();
        public abstract void GoToMpOnBoarding();
        public abstract void GoToMpManagementSetParameters();
        public abstract void GoToMpChallenge(ChallengePositionsData challengePositionsData, ChallengeFinish challengeFinish, Action backNavigationAction, Action<OutputData> challengeCompletedWithSuccess, bool enableBackButton = false, Action challengeCompletedWithErrorNavigation = null);
        public abstract void GoToMpReinforce();
        public abstract void GoToMpReinforceConfirmation();
        public abstract void GoToMpReinforced();
        public abstract void GoToMpTransfer();
        public abstract void GoToMpTransferObjectiveSelection();
        public abstract void GoToMpTransferConfirmation();
        public abstract void GoToMpTransferComplete();
        public abstract void GoToMpObjectiveLiquidationSelection();
        public abstract void GoToChangeName();
        public abstract void GoToChangeCategory();
        public abstract void GoToChangePhoto();
        public abstract void GoToChangeParameters();
        public abstract void GoToMpAccountLiquidationSelection();
        public abstract void GoToMpAccountLiquidateTotal();
        public abstract void GoToMpAccountLiquidateTotalConfirmation();
        public abstract void GoToMpAccountLiquidateTotalComplete();
        public abstract void GoToMpAccountLiquidatePartial();
        public abstract void GoToMpAccountLiquidatePartialParameters();
        public abstract void GoToMpAccountLiquidatePartialConfirmation();
        public abstract void GoToMpAccountLiquidatePartialComplete();
        public abstract void GoToMpObjectiveLiquidateTotal();
        public abstract void GoToMpObjectiveLiquidateTotalSummary();
        public abstract void GoToMpObjectiveLiquidateTotalConfirmation();
        public abstract void GoToMpObjectiveLiquidateTotalComplete();
        public abstract void GoToMpObjectiveLiquidatePartial();
        public abstract void GoToMpObjectiveLiquidatePartialSummary();
        public abstract void GoToMpObjectiveLiquidatePartialConfirmation();
        public abstract void GoToMpObjectiveLiquidatePartialComplete();
        public abstract void GoToMpSyncAccountLiquidatePartialParameters();
        public abstract void GoToMpSyncAccountLiquidatePartialConfirmation();
        public abstract void GoToCapOnBoarding();
        public abstract void GoToCapSimulation();
        public abstract void GoToCapCreditInfo();
        public abstract void GoToCapAssociatedAccount();
        public abstract void GoToCapAccountSelector();
        public abstract void GoToCapPreHire();
        public abstract void GoToCapCreditHire();
        public abstract void GoToCapChallenge(ChallengePositionsData challengePositionsData, ChallengeFinish challengeFinish, Action backNavigationAction, Action<OutputData> challengeCompletedWithSuccess, bool enableBackButton = false, Action challengeCompletedWithErrorNavigation = null);
        public abstract void GoToCapCreditComplete();
        public abstract void GoToCapCredits();
        public abstract void GoToCapCreditDetail();
        public abstract void ShowCapLiquidatePopup(string title, string message, string buttonText, bool isTextJustify = false);
        public abstract void GoToCapLiquidationSelection();
        public abstract void GoToCapLiquidateTotalConfirmation();
        public abstract void GoToCapLiquidateTotalComplete();
        public abstract void GoToCapLiquidatePartial();
        public abstract void GoToCapLiquidatePartialConfirmation();
        public abstract void GoToCapLiquidatePartialComplete();
        public abstract void GoToCapRevokeCredit();
        public abstract void GoToCapRevokeCreditComplete();
        /// <summary>
        /// This is the target of the "cardwallet" deep link in both the table and the switch.
        /// </summary>
        public abstract void GoToCwCardsList();
        public abstract void GoToCwActivation(bool fromManagement = false);
        public abstract void GoToCwSetPin();
        public abstract void GoToCwSetConfirmPin();
        public abstract void GoToCwComplete();
        public abstract void GoToCwActivationError();
        public abstract void GoToCwActivationPinError();
        public abstract void GoToCwAuthenticationError();
        public abstract void GoBackToCwActivation();
        public abstract void GoBackToCwRoot();
        public abstract void GoToCmdOnboarding();
        public abstract void GoToCmdGovAuthentication();
        public abstract void GoToCmdGovAuthenticationComplete();
        public abstract void GoToCmdSetEmail();
        public abstract void GoToCmdConfirmEmail();
        public abstract void GoToCmdAccountCreation(int skipToStep);
        public abstract void GoToCmdUnavailableError();
        public abstract void GoToCmdCreationFailedError();
        public abstract void GoToCmdUnspecifiedError();
        public abstract void GoToCmdAuthenticatedUnspecifiedError();
        public abstract void GoToCmdProcessUnderAnalysisError();
        public abstract void GoToCmdWelcomeToCA();
        public abstract void GoToCmdChooseBranch();
        public abstract void GoToCmdACCountryPicker();
        public abstract void GoToCmdACBirthPlacePicker();
        public abstract void GoToCmdACCivilStatusPicker();
        public abstract void GoToCmdACProfessionPicker();
        public abstract void GoToCmdAccountCreationNextPage();
        public abstract void GoToCmdAccountCreationPreviousPage();
        public abstract void GoToCmdContactUser();
        public abstract void GoToCmdContactUserError();
        public abstract void GoToCmdDepositPopup();
        public abstract void GoToCmdPCRPopup();
        /// <summary>
        /// This is the only abstract member that returns a Task, so callers can await it while
        /// every other navigation call returns at once.
        /// </summary>
        public abstract Task GoToDocumentValidation(string message, string buttonText);
        public abstract void GoToCmdPCRCardList();
        public abstract void GoToCmdPCRKnowMore();
        public abstract void GoToCmdPCRAssociateCard();
        public abstract void GoToCmdPCRGeneralConditions();
        public abstract void GoToCmdPCRShippingAddress();
        public abstract void GoToCmdPCRCardDetails();
        public abstract void GoToCmdPCRAskPin();
        public abstract void GoToCmdPCRAskPinSMS();
        public abstract void GoToCmdPCRAskPinSuccess();
        public abstract void GoToCmdPCRUserCardSuccess();
        public abstract void GoBackToOriginFromCmdPCR();
        public abstract void GoToCmdRequestCardName();
        public abstract void GoToCmdPCRChallenge(ChallengePositionsData challengePositionsData, ChallengeFinish challengeFinish, Action backNavigationAction, Action<OutputData> challengeCompletedWithSuccess, bool enableBackButton = false, Action challengeCompletedWithErrorNavigation = null);
        public abstract void GoToCmdVCRAssociateCard();
        public abstract void GoToCmdVCRGeneralConditions();
        public abstract void GoToCmdVCRSetPin();
        public abstract void GoToCmdVCRConfirmPin();
        public abstract void GoToCmdVCRComplete();
        public abstract void GoToCmdACAlmostThere();
        public abstract void GoToCmdACVCSetPin();
        public abstract void GoToCmdACVCConfirmPin();
        public abstract void GoToCmdACSMSCode();
        public abstract void GoBackToRootFromCmd(bool isLogin);
        public abstract void GoToDPNetKnowMore();
        public abstract void GoToDPNetHowItWorks();
        public abstract void GoToDPNetAccountSelection();
        public abstract void GoToDPNetDeadlineConfiguration();
        public abstract void GoToDPNetPlusDeadlineConfiguration();
        public abstract void GoToDPNetAccountSelector();
        public abstract void GoToDPNetSetAmount();
        public abstract void GoToDPNetPlusSetAmount();
        public abstract void GoToDPNetDataConfirmation();
        public abstract void GoToDPNetContractComplete();
        public abstract void GoToDPNetContract();
        public abstract void GoToDPNetList();
        public abstract void GoToDpNetDetail();
        public abstract void GoToDpNetMovementDetail();
        public abstract void GoToDpNetSelectLiquidation();
        public abstract void GoToDpNetTotalLiquidation();
        public abstract void GoToDpNetTotalLiquidationComplete();
        public abstract void GoToDpNetPartialLiquidation();
        public abstract void GoToDpNetPartialLiquidationDataConfirmation();
        public abstract void GoToDpNetPartialLiquidationComplete();
        public abstract void GoBackToDpNetDetail();
        public abstract void GoBackToDpNetList();
        public abstract void GoToDPNetPartialLiquidationEqualsTotalError();
        public abstract void GoToDPNetPartialLiquidationInvalidAmountError();
        public abstract void GoToTorvaBex();
        public abstract void GoBackToTeensList();
        public abstract void CloseFullScreen();

        public abstract void GoToDocCatPP();
        public abstract void GoToDocCatCG();
        public abstract void GoBackToCardOperations();

        public abstract void GoToCatCoSubscriptionProcessOnBoarding();
        public abstract void GoToCatCoQrCodeConsult();
        public abstract void GoToCatCoSubscriptionManagement();

        public abstract void GoToCatCoQrCCreatedChangePin();
        public abstract void GoToCatCoQrCCreatedPinChangeDifferentPinError();
        public abstract void GoToCatCoQrCCreatedChangePinFromFullScreenProcessPreviousPage();
        public abstract void GoBackToCatCoQrCodeCreated();
        public abstract void GoToCatCoQrCCreatedPinChangeNextPage();
        public abstract void GoToCatCoQrCCreatedPinChangePreviousPage();
        public abstract void CloseFullScreenAtCatCoQrCCreatedPinChange();
        public abstract void GoToCatCoQrCCreatedPinChanged();
        public abstract void GoToCatCoQrCCreatedPinChangeProcessNextPageFromFullScreen();
        public abstract void GoToCatTlQrCCreatedPinChangeDifferentPinError();
        public abstract void GoToCatCoQrCCreatedPinChangePasswordError();

        public abstract void GoToCatCoQrCConsultPinChangeDifferentPinError();
        public abstract void GoBackToCatCoQrCodeConsult();
        public abstract void GoToCatCoQrCConsultPinChangeNextPage();
        public abstract void GoToCatCoQrCConsultPinChangePreviousPage();
        public abstract void CloseFullScreenAtCatCoQrCConsultPinChange();
        public abstract void GoToCatCoQrCConsultPinChanged();
        public abstract void GoToCatCoQrCConsultPinChangeProcessNextPageFromFullScreen();
        public abstract void GoToCatTlQrCConsultPinChangeDifferentPinError();
        public abstract void GoToCatCoQrCConsultPinChangePasswordError();

        public abstract void GoToCatCoSubscriptionDifferentPinError();
        public abstract void GoToCatCoSubscriptionProcessNextPage();
        public abstract void GoToCatCoSubscriptionSkipEmail();
        public abstract void GoToCatCoSubscriptionProcessPreviousPage();
        public abstract void GoToCatCoSubscriptionProcessPreviousPageFromFullScreen();
        public abstract void CloseFullScreenAtCatCoSubscription();
        public abstract void GoToCatCoSubscriptionEmailCodeError();
        public abstract void GoToCatCoSubscriptionProcessNextPageFromFullScreen();
        public abstract void GoToCatCoSubscriptionProcess();
        public abstract void GoToCatCoCreatedQRCode();
        public abstract void GoToCatCoSubscriptionSmsCodeError();
        public abstract void GoToCatCoSubscriptionEmailSent();
        public abstract void GoToCatCoSubscriptionSmsSent();
        public abstract void GoToCardOperationsFromSuccess();
        public abstract void GoToCatCoSubscriptionManagementTeenDetailsFromSuccess();

        public abstract void GoToCatCoSubscriptionManagementCancellation();

        public abstract void GoToCatCoSubscriptionManagementChangePin();
        public abstract void GoToCatCoSubscriptionManagementPinChangeDifferentPinError();
        public abstract void GoToCatCoSubscriptionManagementChangePinFromFullScreenProcessPreviousPage();
        public abstract void GoBackToCatCoSubscriptionManagement();
        public abstract void GoToCatCoSubscriptionManagementPinChangeNextPage();
        public abstract void GoToCatCoSubscriptionManagementPinChangePreviousPage();
        public abstract void CloseFullScreenAtCatCoSubscriptionManagementPinChange();
        public abstract void GoToCatCoSubscriptionManagementPinChanged();
        public abstract void GoToCatCoSubscriptionManagementPinChangeProcessNextPageFromFullScreen();
        public abstract void GoToCatCoSubscriptionManagementPinChangePasswordError();
        public abstract void GoToCatCoSubscriptionManagementCancellationSuccess();
        public abstract void GoToCatCoSubscriptionManagementTeenDetails();

        public abstract void GoToCatCoQrCConsultChangePin();

        public abstract void GoToCatTlSubscriptionProcessOnBoarding();
        public abstract void GoToCatTlQrCodeConsult();
        public abstract void GoToCatTlSubscriptionManagement();

        public abstract void GoToCatTlQrCCreatedChangePin();
        public abstract void GoToCatTlQrCCreatedChangePinFromFullScreenProcessPreviousPage();
        public abstract void GoBackToCatTlQrCodeCreated();
        public abstract void CloseFullScreenAtCatTlQrCCreatedPinChange();
        public abstract void GoToCatTlQrCCreatedPinChanged();
        public abstract void GoToCatTlQrCCreatedPinChangeProcessNextPageFromFullScreen();
        public abstract void GoToCatTlQrCCreatedPinChangeNextPage();
        public abstract void GoToCatTlQrCCreatedPinChangePreviousPage();
        public abstract void GoToCatTlQrCCreatedPinChangePasswordError();

        public abstract void GoToCatTlQrCConsultChangePin();

        public abstract void GoToCatCoQrCConsultChangePinFromFullScreenProcessPreviousPage();
        public abstract void GoToCatTlQrCConsultChangePinFromFullScreenProcessPreviousPage();
        public abstract void GoBackToCatTlQrCodeConsult();
        public abstract void GoToCatTlQrCConsultPinChangeNextPage();
        public abstract void GoToCatTlQrCConsultPinChangePreviousPage();
        public abstract void CloseFullScreenAtCatTlQrCConsultPinChange();
        public abstract void GoToCatTlQrCConsultPinChanged();
        public abstract void GoToCatTlQrCConsultPinChangeProcessNextPageFromFullScreen();
        public abstract void GoToCatTlQrCConsultPinChangePasswordError();

        public abstract void GoToCatTlSubscriptionDifferentPinError();
        public abstract void GoToCatTlSubscriptionProcessNextPage();
        public abstract void GoToCatTlSubscriptionSkipEmail();
        public abstract void GoToCatTlSubscriptionProcessPreviousPage();
        public abstract void GoToCatTlSubscriptionProcessPreviousPageFromFullScreen();
        public abstract void CloseFullScreenAtCatTlSubscription();
        public abstract void GoToCatTlSubscriptionEmailCodeError();
        public abstract void GoToCatTlSubscriptionProcessNextPageFromFullScreen();
        public abstract void GoToCatTlSubscriptionProcess();
        public abstract void GoToCatTlCreatedQRCode();
        public abstract void GoToCatTlSubscriptionSmsCodeError();
        public abstract void GoToCatTlSubscriptionEmailSent();
        public abstract void GoToCatTlSubscriptionSmsSent();

        public abstract void GoToCatTlSubscriptionManagementCancellationSuccess();
        public abstract void GoToCatTlSubscriptionManagementTeenDetailsFromSuccess();

        public abstract void GoToCatTlSubscriptionManagementCancellation();

        public abstract void GoToCatTlSubscriptionManagementChangePin();
        public abstract void GoToCatTlSubscriptionManagementTeenDetails();
        public abstract void GoToCatTlSubscriptionManagementPinChangeDifferentPinError();
        public abstract void GoToCatTlSubscriptionManagementChangePinFromFullScreenProcessPreviousPage();
        public abstract void GoBackToCatTlSubscriptionManagement();
        public abstract void GoToCatTlSubscriptionManagementPinChangeNextPage();
        public abstract void GoToCatTlSubscriptionManagementPinChangePreviousPage();
        public abstract void CloseFullScreenAtCatTlSubscriptionManagementPinChange();
        public abstract void GoToCatTlSubscriptionManagementPinChanged();
        public abstract void GoToCatTlSubscriptionManagementPinChangeProcessNextPageFromFullScreen();
        public abstract void GoToCatTlSubscriptionManagementPinChangePasswordError();

        public abstract void GoToCardsVCOperations();
        public abstract void GoToCmdVCROperations();
        public abstract void GoToCwVCOperations();
        public abstract void GoToValmeLixAlerts();
        /// <summary>
        /// The "valmelix" deep link calls this without an argument in both the table and the
        /// switch, so the pending operation is always null on that route.
        /// </summary>
        public abstract void GoToValmeLixConfirmation(ValmeLixPendingOperationData pendingOperationData = null);
        public abstract void GoToValmeLixAuthComplete(string message, string messageBold);
        public abstract void GoBackToRootFromValmeLix();
        public abstract void GoToDocCmdFin();
        public abstract void GoToDocCmdFid();
        public abstract void GoToDocCmdDic();
        public abstract void GoToDocCmdCG();
        public abstract void GoToDocCmdGDPR();
        public abstract void GoToDocCmdRS();
        public abstract void GoToDocCmdVCRCG();
        public abstract void GoToDocCmdPCRCG();
        public abstract void GoToDocMpOBFIN();
        public abstract void GoToDocMpOBCG();
        public abstract void GoToDocMpOBFID();
        public abstract void GoToDocMpDcFIN();
        public abstract void GoToDocMpDcCG();
        public abstract void GoToDocMpDcFID();
        public abstract void GoToDocMpCoFIN();
        public abstract void GoToDocMpCoCG();
        public abstract void GoToDocMpCoFID();
        public abstract void GoToDocCapFIN();
        public abstract void GoToDocCapPlan();
        public abstract void GoToDocCapPHCA();
        public abstract void GoToDocCapPHPlan();
        public abstract void GoToDocCapPHFIN();
        public abstract void GoToDocCapCHFIN();
        public abstract void GoToDocDPNetDcFID();
        public abstract void GoToDocDPNetDcFIN();
        public abstract void GoToDocDPNetDcCG();
        public abstract void GoToDocDPNetObFID();
        public abstract void GoToDocDPNetObFIN();
        public abstract void GoToDocDPNetObCG();
        /// <summary>
        /// From GoToDeeplinkView this is reached only after a non-empty A2A URL has been fetched
        /// and the analytics event recorded.
        /// </summary>
        public abstract void GoToAppToAppWebview();
        public abstract void GoBackToRootFromA2A();

    }
}
