/*
 * Handles login by PIN or fingerprint. PerformLogin uses the typed PIN;
 * PerformLoginWithFingerprint copies the stored PIN into the four PIN fields. Both then call
 * PerformLoginLogic, which locks the side buttons, checks the PIN, fetches the list of unavailable
 * operations, and calls ExecuteLoginOnValidDevice, which loads the subscription ID and runs
 * LoginAsync. LoginAsync calls StartSession and returns a LoginData that carries the post-login
 * calls and a rejection handler. CallWebServiceSucceed then routes to the disclaimer or to the
 * deeplink or main menu. The PerformingLoginWithFingerprint flag, set before the shared logic
 * runs, lets CallWebServiceFailed turn an expired session into a changed-PIN alert.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using meltania.Security;
using AlriTo.Core.Data;
using AlriTo.Core.Utils;
using AlriTo.Core.Exceptions;
using AlriTo.Core.ViewModel;
using MelraTia.Core;
using MelraTia.Core.Application;
using MelraTia.Core.Language;
using MelraTia.Core.Output;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.UIComponents;
using Newtonsoft.Json;
using DorroVan;
using Environment = AlriTo.Core.Utils.Environment;
using Math = System.Math;
using Vault = AlriTo.Core.Framework.Utils.Vault;

namespace MelraTia.App
{
    public class LoginViewModel : FennoVikBaseViewModel
    {
        /// <summary>
        /// Read from the vault by ExecuteLoginOnValidDevice before LoginAsync runs. It is used for
        /// the credentials, the stored PIN, the LoginData and the session-ending rejection handler.
        /// </summary>
        string _subscriptionId;

        public override string AnalyticsScreenName => AnalyticsEvents.LoginNav;

        public VMUIComponentPIN PinComponent { get; }
        public VMUIComponentLabel AccNumber { get; set; }
        public VMUIComponentButton LoginButton { get; }
        public VMUIComponentButton SubscriptionButton { get; }
        public VMUIComponentButton LanguagesButton { get; }

        public Action OnLoginFailedAction { get; set; }
        /// <summary>
        /// Raised in the finally block of PerformLoginLogic, so it fires on every exit, including
        /// an invalid PIN and a failed check.
        /// </summary>
        public event EventHandler ResetPinControl;

        public bool CanReadFingerprint { get; private set; }
        /// <summary>
        /// Set to false by PerformLogin and to true by PerformLoginWithFingerprint before each
        /// shares PerformLoginLogic. CallWebServiceFailed reads it to choose the changed-PIN alert.
        /// </summary>
        public bool PerformingLoginWithFingerprint { get; private set; }

        public string FingerprintAlertTitle => LanguageService[@"Controls_Label_FingerprintPopupTitle", @"!Autenticar!", TextResource.CONTROLS];
        public string FingerprintAlertMessage => LanguageService[@"Controls_Label_FingerprintPopupMessage", @"!Introduza a sua impressão digital ou carregue em Cancelar para introduzir o PIN!", TextResource.CONTROLS];
        public EventHandler FingerprintTooManyAttemptsEventHandler { get; set; }

        /// <summary>
        /// A settable multicast delegate. ViewDidLoad appends the too-many-attempts alert to it
        /// when fingerprint login is configured.
        /// </summary>
        public Action OnFingerprintTooManyAttempts { get; set; }
        /// <summary>
        /// Each read builds a new delegate that shows the message under the common fingerprint
        /// title through ShowAlertWith.
        /// </summary>
        public Action OnFingerprintNotRegistered => new Action(() => ShowAlertWith(LanguageService["Ecra_Message_MensagemImpressaoDigitalNaoRegistada", "!A impressão digital inserida não se encontra registada no dispositivo!", TextResource.MESSAGE]));
        public Action OnFingerprintNotAvailable => new Action(() => ShowAlertWith(LanguageService["Ecra_Message_MensagemImpressaoDigitalNaoDisponivel", "!O dispositivo não possui as capacidades para autenticação por impressão digital!", TextResource.MESSAGE]));
        public Action OnFingerprintGenericError => new Action(() => ShowAlertWith(LanguageService["Ecra_Message_MensagemLeituraImpressaoDigitalNaoDisponivel", "!Não foi possível ler a impressão digital. Por favor, tente novamente!", TextResource.MESSAGE])); 
        
        public LoginViewModel()
        {
            BackNavigationEnable = true;
            Title = LanguageService[@"Activity_Title_Autenticacao", string.Empty, TextResource.ECRAS];

            // The vault load runs on a background task that is not awaited. The label below
            // therefore reads whatever CurrentSubscription holds at this moment.
            if (string.IsNullOrWhiteSpace(EvreTor.Instance.CurrentSubscription))
            {
                Task.Run(UpdateCurrentSubscriptionAsync);
            }

            // The subscription label exists only in environment types ordered below Production;
            // otherwise AccNumber stays null.
            if (Environment.Type < EnvironmentType.Production)
            {
                AccNumber = new VMUIComponentLabel
                {
                    Text = EvreTor.Instance.CurrentSubscription
                };
            }

            PinComponent = CAUIComponentFactory.StandardPin();
            LoginButton = CAUIComponentFactory.ConfirmButton(PerformLogin);
            LoginButton.Text = LanguageService[@"Controls_Label_btnConfirmar", string.Empty, TextResource.CONTROLS];
            SubscriptionButton = new VMUIComponentButton
            {
                Text = LanguageService[@"Controls_Label_btnRegistarAdesao", string.Empty, TextResource.CONTROLS],
                OnClick = PerformNewSubscription
            };
            LanguagesButton = new VMUIComponentButton
            {
                Text = LanguageService[@"Ecra_Title_EscolhaLinguagem", string.Empty, TextResource.ECRAS],
                OnClick = ChooseLanguage
            };
            // Account state is reset each time this screen is constructed, before any login fills
            // it again.
            AccountsManager.Reset();
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("login");
            base.ViewWillAppear();
        }

        async Task UpdateCurrentSubscriptionAsync()
        {
            EvreTor.Instance.CurrentSubscription = await Vault.GetLastSubscriptionAsync();
            EvreTor.Instance.CurrentDeviceID = await Vault.GetLastDeviceIdAsync();
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            // CanReadFingerprint becomes true only when the device can read fingerprints and
            // fingerprint login is enabled. The view is refreshed only in that case.
            var shouldLoginWithFingerprint = DeviceService.ShouldLoginWithFingerprint();
            if (shouldLoginWithFingerprint)
            {
                // Appended with +=, so each call of ViewDidLoad adds one more handler.
                OnFingerprintTooManyAttempts += () => ShowAlertWith(LanguageService["Ecra_Message_MensagemImpressaoDigitalVariasTentativas", "!Foram efectuadas várias tentativas de autenticação com impressões digitais não registadas no dispositivo. Tente novamente daqui a alguns instantes ou autentique-se inserindo o código PIN!", TextResource.MESSAGE]);
            }

            if (!DeviceService.CanReadFingerprint() || !shouldLoginWithFingerprint)
            {
                CanReadFingerprint = false;
            }
            else
            {
                CanReadFingerprint = true;
                UpdateView();
            }
        }

        public async Task PerformNewSubscription()
        {
            await Task.Run(() =>
            {
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.LoginNav, AnalyticsEvents.RegistrationNav);
                NavigationService.GoToRegistration();
            });
        }

        public async Task PerformLogin()
        {
            PerformingLoginWithFingerprint = false;
            await PerformLoginLogic();
        }

        async Task PerformLoginLogic()
        {
            // Language and registration are disabled during a login attempt. Each change is
            // followed by UpdateComponent so the view shows it.
            LanguagesButton.Disable();
            SubscriptionButton.Disable();

            LanguagesButton.UpdateComponent();
            SubscriptionButton.UpdateComponent();

            AlertsService.ShowServiceProcessing();
            try
            {
                // An invalid PIN ends the attempt here. The finally block still re-enables the
                // buttons and raises ResetPinControl.
                if (!PinComponent.IsValidPIN())
                    return;

                using (var httpClient = new HttpClient())
                {
                    try
                    {
                        // The availability request is limited to 13 seconds, so a stalled server
                        // does not hold up login indefinitely.
                        httpClient.Timeout = TimeSpan.FromSeconds(13);
                        var httpResponse = await httpClient.GetAsync(Environment.GetOperationsAvailabilityUrl());
                        // With no response content, the method returns without attempting login.
                        if (httpResponse.Content == null)
                            return;

                        var responseContent = await httpResponse.Content.ReadAsStringAsync();
                        var deserializedMessage =
                            JsonConvert.DeserializeObject<UnavailableOperationsResponseMessage>(responseContent);

                        // The stored map is replaced only when the status is Ok. Each operation
                        // name becomes a key with an empty value, so ["A", "B"] gives {A: "", B:
                        // ""}.
                        if (deserializedMessage != null &&
                            deserializedMessage.ResponseStatus.Equals(ResponseStatusEnum.Ok))
                        {
                            EvreTor.Instance.UnavailableOperations = deserializedMessage
                               .UnavaialableOperations.ToDictionary(key => key, value => string.Empty);
                        }
                    }
                    catch (Exception)
                    {
                        // Any failure in this check is reported and swallowed: a timeout, a
                        // network error, bad JSON, a null list or duplicate names, which make
                        // ToDictionary throw. Login then continues with the existing map.
                        EvreTor.Instance.AnalyticsService.ReportHandledError(AnalyticsEventType.Technical, "Error calling checkversion");
                    }
                }
                // This call is inside the outer try, so the buttons are restored only after the
                // login attempt completes.
                await ExecuteLoginOnValidDevice();
            }
            finally
            {
                LanguagesButton.Enable();
                SubscriptionButton.Enable();
            
                LanguagesButton.UpdateComponent();
                SubscriptionButton.UpdateComponent();
            
                ResetPinControl?.Invoke(this, null);
            }
        }

        public async Task PerformLoginWithFingerprint()
        {
            AlertsService.ShowServiceProcessing();

            // Reads the PIN stored for the last subscription. LoginAsync stores it on each attempt
            // that has a non-empty subscription ID.
            string subscriptionId = await Vault.GetLastSubscriptionAsync();
            string pin = await Vault.GetPinAsync(subscriptionId);

            // With no stored PIN, the user is told to enter the PIN and re-enable fingerprint
            // login. The login flag is left unchanged.
            if (string.IsNullOrWhiteSpace(pin))
            {
                var message = LanguageService[@"Ecra_Message_Erro_Impressao_Digital", 
                    @"!Ocorreu um erro durante a autentitação por impressão digital. Por favor, insira o seu PIN para entrar na app e active novamente a autenticação por impressão digital!", TextResource.MESSAGE];
                AlertsService.ShowAlert(string.Empty, message, LanguageService["Controls_Label_btnNeutral", string.Empty, TextResource.CONTROLS]);
                return;
            }

            // Requires the stored PIN to have at least four characters. The first four fill the
            // four PIN fields one character each.
            PinComponent.Pin1.InputValue = pin[0].ToString();
            PinComponent.Pin2.InputValue = pin[1].ToString();
            PinComponent.Pin3.InputValue = pin[2].ToString();
            PinComponent.Pin4.InputValue = pin[3].ToString();

            PerformingLoginWithFingerprint = true;
            await PerformLoginLogic();
        }

        async Task LoginAsync()
        {
            // The whole login runs on a thread-pool task, with ShowProgress and HideProgress
            // around the service call.
            await Task.Run(async () =>
            {
                ShowProgress();

                SessionCredentialsData data = new SessionCredentialsData
                {
                    SubscriptionID = _subscriptionId,
                    Pin = PinComponent.InputValue
                };

                var pin = PinComponent.InputValue;

                if (!string.IsNullOrEmpty(_subscriptionId))
                {
                    // The PIN is stored before StartSession is called, so it is kept whatever the
                    // session result. The fingerprint path reads it back from here.
                    await Vault.SetPinAsync(_subscriptionId, pin);
                }
                
                await CallWebService(async () =>
                {
                    EvreTor.Instance.AnalyticsService.ServiceCalled(
                        AnalyticsEvents.AnalyticsEventScreenName(AnalyticsEvents.GetStartSession, AnalyticsScreenName),
                        AnalyticsScreenName);

                    // ServiceCalled is updated before each invocation, so it names the call most
                    // recently started.
                    ServiceCalled = "StartSession";
                    OutputData loginResult = await ServiceManager.Current.Invoke<StartSession>(data);
                    switch (loginResult)
                    {
                        // On a SessionData result, the follow-up work is wrapped in a delegate
                        // rather than run at once, because it may have to wait for the contract to
                        // be signed.
                        case SessionData loginSucess:
                            var callAfterSuccessLogin = new Func<Task<OutputData>>(async () =>
                            {
                                EvreTor.Instance.AnalyticsService.OperationExecuted(AnalyticsEvents.Login);

                                // Changes language from server
                                EvreTor.Instance.LanguageService = await Core.Language.LanguageService.GetLanguageServiceAsync();

                                EvreTor.Instance.AnalyticsService.ServiceCalled(
                                AnalyticsEvents.AnalyticsEventScreenName(AnalyticsEvents.GetConsultaContasAssociadas, AnalyticsScreenName),
                                AnalyticsScreenName);

                                ServiceCalled = "ConsultaContasAssociadas";
                                AccountsManager.AccountAssociatedData = (await ServiceManager.Current.Invoke<ConsultaContasAssociadas>() as ConsultaContasAssociadasV2Data);
                                // The selected account is chosen only after the associated
                                // accounts are loaded, and the balance request below depends on
                                // it.
                                AccountsManager.SelectedAccount = AccountsManager.PreferredOrLowestAccount;

                                BalanceManager.Reset();

                                EvreTor.Instance.AnalyticsService.ServiceCalled(
                                AnalyticsEvents.AnalyticsEventScreenName(AnalyticsEvents.GetConsultaSaldo, AnalyticsScreenName),
                                AnalyticsScreenName);

                                ServiceCalled = "ConsultaSaldo";
                                // This nested CallWebService has its own result handling;
                                // CallWebServiceSucceed has a SaldoData case that records the
                                // balance for the selected account.
                                await CallWebService(async () => await ServiceManager.Current.Invoke<ConsultaSaldo>(new AccountNumberData(AccountsManager.SelectedAccount.AccountNumber)),
                                    true);

                                // Document Validation Alerts
                                EvreTor.Instance.AnalyticsService.ServiceCalled(
                                AnalyticsEvents.AnalyticsEventScreenName(AnalyticsEvents.GetAlertasValidacaoDocumentos, AnalyticsScreenName),
                                AnalyticsScreenName);

                                ServiceCalled = "AlertasValidacaoDocumentos";
                                EvreTor.Instance.DocumentValidationAlertList = (await ServiceManager.Current.Invoke<AlertasValidacaoDocumentos>() as AlertasValidacaoDocumentosOutputData).ListaAlertas;

                                // The associated accounts data is the delegate's result, which
                                // DisclaimerViewModel discards after SignContract.
                                return AccountsManager.AccountAssociatedData;
                            });
                            
                            // Without a contract to sign, the follow-up calls run here before
                            // LoginData is returned. Otherwise they travel in LoginData and run
                            // only after the disclaimer is accepted.
                            bool mustSignContract = loginSucess.MustSignContract;
                            if (!mustSignContract)
                            {
                                await callAfterSuccessLogin();
                            }

                            // The rejection handler starts a background task and returns without
                            // awaiting it. The session ID is set to the subscription ID so that
                            // EndSession applies to it, and it is cleared afterwards. Any
                            // exception is swallowed.
                            Action callIfSignContractRejected = new Action(() =>
                            {
                                Task.Run(async () =>
                                {
                                    try
                                    {
                                        // Session must be invalidated when disclaimer is rejected
                                        CAOnlineSession.Current.SessionID = _subscriptionId;
                                        EvreTor.Instance.AnalyticsService.ServiceCalled(
                                            AnalyticsEvents.AnalyticsEventScreenName(AnalyticsEvents.GetEndSession,
                                                AnalyticsScreenName),
                                            AnalyticsScreenName);

                                        ServiceCalled = "EndSession";
                                        await ServiceManager.Current.Invoke<EndSession>();
                                        EvreTor.Instance.HasDashboardVM = false;
                                        CAOnlineSession.Current.SessionID = string.Empty;
                                    }
                                    catch (Exception)
                                    {
                                    }
                                });
                            });

                            // This LoginData is the result of CallWebService and is handled by the
                            // LoginData case of CallWebServiceSucceed.
                            return new LoginData
                            {
                                MustSignContract = mustSignContract,
                                SubscriptionId = _subscriptionId,
                                CallAfterLogin = callAfterSuccessLogin,
                                CallIfSignContractRejected = callIfSignContractRejected
                            };
                        // Both an ErrorData result and an unexpected output become a
                        // ServiceException with code "0", which goes to CallWebServiceFailed.
                        case ErrorData errorData:
                            // This is a service failure due to a validation on the service, not a aplication logic related
                            throw new ServiceException(errorData.ErrorMessage, "0");
                        default:
                            throw new ServiceException("Service Unavailable", "0");
                    }
                });

                HideProgress();
            });
        }

        public async Task<bool> ExecuteLoginOnValidDevice()
        {
            // The subscription ID is read from the vault again on each attempt. The method returns
            // true whenever LoginAsync completes without throwing.
            _subscriptionId = await Vault.GetLastSubscriptionAsync();
            await LoginAsync();
            return true;
        }

        public async Task ChooseLanguage()
        {
            await Task.Run(() =>
            {
                // The static is set before navigating, so the language screen's selection handler
                // returns to login.
                ChooseLanguageViewModel.PreviousViewModel = this;
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.LoginNav,
                    AnalyticsEvents.ChooseLanguageNav);
                NavigationService.GoToChooseLanguage();
            });
        }

        #region Service Call

        /// <summary>
        /// LoginData clears cached card data and marks the user as logged in before routing: to the
        /// disclaimer, with both callbacks, when a contract must be signed, and otherwise to a
        /// pending deeplink or to the main menu. Other outputs that are not SaldoData go to the
        /// base handler.
        /// </summary>
        public override void CallWebServiceSucceed(OutputData output)
        {
            switch (output)
            {
                case LoginData loginSucess:
                    EvreTor.Instance.InvalidateCardsCacheData();
                    EvreTor.Instance.RestoreLogin = false;
                    EvreTor.Instance.IsLoggedIn = true;
                    if (loginSucess.MustSignContract)
                    {
                        EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.LoginNav,
                            AnalyticsEvents.DisclaimerNav);
                        NavigationService.GoToDisclaimer(loginSucess.CallAfterLogin, loginSucess.CallIfSignContractRejected);
                    }
                    else
                    {
                        if (NavigationService.ShouldDeeplink())
                        {
                            NavigationService.GoToDeeplinkView();
                        }
                        else
                        {
                            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.LoginNav, AnalyticsEvents.MenuNav);
                            NavigationService.GoToMainMenu();
                        }
                    }
                    break;
                case SaldoData saldoSuccess:
                    BalanceManager.SetBalanceForAccount(AccountsManager.SelectedAccount.AccountNumber, saldoSuccess);
                    break;
                default:
                    base.CallWebServiceSucceed(output);
                    break;
            }
        }

        public override async void CallWebServiceFailed(Exception ex, bool invalidateApplication = true)
        {
            switch (ex)
            {
                case ServiceException sex:
                {
                    // Only a fingerprint attempt that fails with "SESSION_EXPIRED" shows the
                    // changed-PIN alert. Its button reopens login, and base handling is skipped.
                    if (PerformingLoginWithFingerprint && sex.Code == "SESSION_EXPIRED")
                    {
                        string title = LanguageService[@"Ecra_Message_AlertaPINAlterado",
                            @"!PIN Alterado!", TextResource.MESSAGE];
                        string message = LanguageService[@"Ecra_Message_MensagemPINAlterado",
                            @"!Não é possível autenticar através de impressão digital pois alterou o seu código PIN. Introduza o seu novo código para entrar na app!", TextResource.MESSAGE];
                        string buttonText = LanguageService["Controls_Label_btnNeutral", string.Empty, TextResource.CONTROLS];
                        AlertsService.ShowAlert(title, message, buttonText, 
                            new Action(() =>
                            {
                                NavigationService.GoToLogin(true);
                            }));
                        return;
                    }

                    try
                    {
                        // For other service errors, anything thrown by the base handler is
                        // reported under the login exception log instead of propagating. Errors
                        // that are not service exceptions go to the base handler without this
                        // guard.
                        base.CallWebServiceFailed(ex, invalidateApplication);
                    }
                    catch (Exception e)
                    {
                        EvreTor.Instance.AnalyticsService.ReportError(e, AnalyticsEvents.LoginExceptionLog);
                    }

                    break;
                }
                default:
                    base.CallWebServiceFailed(ex, invalidateApplication);
                    break;
            }
        }

        #endregion

        #region Navigation

        public override bool CanNavigateBack(out bool popOne)
        {
            // Back navigation is always allowed without a single pop; NavigateBack then sends the
            // user to the ads screen.
            popOne = false;
            return true;
        }

        public override void NavigateBack()
        {
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.LoginNav, AnalyticsEvents.AdsNav);
            NavigationService.GoBackToAds();
        }
        #endregion

        /// <summary>
        /// Shared by all fingerprint messages, so they use the same title and the neutral button
        /// text.
        /// </summary>
        void ShowAlertWith(string message)
        {
            string title = LanguageService[@"Controls_Title_lblAutenticacaoImpressaoDigital", @"!Autenticação Impressão Digital!", TextResource.CONTROLS];
            string buttonText = LanguageService["Controls_Label_btnNeutral", string.Empty, TextResource.CONTROLS];
            AlertsService.ShowAlert(title, message, buttonText);
        }
    }
}
