/*
 * Drives the start screen shown before sign-in: it builds the login, branch map, contacts and
 * account-opening buttons, and on each appearance it refreshes their texts and the logged-in flag.
 * Login sends the user to login or registration, depending on whether the vault holds
 * subscriptions. OpenAccount asks the server where the current account-opening process stands and
 * routes to the matching screen. For intermediate states it first polls the status through
 * CmdProcessInfoHelper until a stop state is reached. An expired process is offered a restart,
 * which empties the stored process id and calls OpenAccount again. CheckForPendingDeeplink
 * forwards a pending app-to-app or deep-link URL once per launch.
 */
using System;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Framework.Utils;
using AlriTo.Core.Utils;
using MelraTia.Core.Application;
using MelraTia.Core.Enum;
using MelraTia.Core.Language;
using MelraTia.Core.Managers;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using Xamarin.Essentials;
using DorroVan;
using CMD = MelraTia.Core.HttpRequests.Services.CMD;
using Environment = AlriTo.Core.Utils.Environment;
using MelraTia.Core.HttpRequests.Models.CMD.Results;

namespace MelraTia.App
{
    public class AdsViewModel : FennoVikBaseViewModel
    {
        /// <summary>
        /// Indica se esta logado
        /// </summary>
        public bool IsLogged = false;

        /// <summary>
        /// Also used in OpenAccount and IsProcessIdValid as the screen name for service-call
        /// analytics.
        /// </summary>
        public override string AnalyticsScreenName
        {
            get
            {
                return AnalyticsEvents.AdsNav;
            }
        }

        public VMUIComponentImageScroller AdsImageScroller { get; private set; }

        public VMUIComponentButton LoginButton { get; private set; }

        public VMUIComponentButton BankBranchsMapButton { get; private set; }

        public VMUIComponentButton ContactsButton { get; private set; }

        public VMUIComponentButton AccountOpeningButton { get; private set; }

        public VMListEntryDetail AppVersionEntryDetail { set; get; }

        public VMListEntryDetail ProcessIDEntryDetail { set; get; }

        /// <summary>
        /// Runs only when the user picks the positive button in the confirmation shown by
        /// ShowBannerClickAlert.
        /// </summary>
        public Action BannerClickAction { set; get; }

        public bool IsEnviromentPROD
        {
            get
            {
                return Environment.Type == EnvironmentType.Production;
            }
        }

        /// <summary>
        /// The version label depends on the environment. If the environment's numeric value is
        /// below 5, the label is prefixed with "Testes" and the environment name. Production then
        /// overwrites it with the bare version. For any other environment AppVersionEntryDetail
        /// stays null.
        /// </summary>
        public AdsViewModel()
        {
            if (((int)Environment.Type) < 5)
            {
                AppVersionEntryDetail = new VMListEntryDetail($"Testes {Environment.Type} {DeviceService.AppVersion()}", 1, EntryDetailType.SmallTextRightAlign);
            }
            if (Environment.Type.Equals(EnvironmentType.Production))
            {
                AppVersionEntryDetail = new VMListEntryDetail(DeviceService.AppVersion(), 1, EntryDetailType.SmallTextRightAlign);
            }

            AdsImageScroller = new VMUIComponentImageScroller();

            LoginButton = new VMUIComponentButton()
            {
                Text = LanguageService["Controls_Label_btnEntrar", string.Empty, TextResource.CONTROLS],
                OnClick = Login
            };

            BankBranchsMapButton = new VMUIComponentButton()
            {
                Text = LanguageService["Controls_Label_lblAgencias", "AgÃªncias", TextResource.CONTROLS],//Agência
                OnClick = async () => await ViewBankBranchsMap()
            };

            ContactsButton = new VMUIComponentButton()
            {
                Text = LanguageService["Controls_Label_btnContactos", string.Empty, TextResource.CONTROLS],//Contactos
                OnClick = ViewContacts
            };

            AccountOpeningButton = new VMUIComponentButton()
            {
                Text = LanguageService["Controls_Button_cmd_OpenAccountButton", "!Abertura de conta!", TextResource.CONTROLS].ToUpper(),
                OnClick = async () => await OpenAccount() // CMD
            };

            // Limpa o que possa ter ficado de entradas de registo anteriores
            AccountsManager.Reset();
        }

        /// <summary>
        /// The location id is set before base.ViewWillAppear runs, so the base logic already sees
        /// this screen's location.
        /// </summary>
        public override async void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("ads");

            base.ViewWillAppear();

            // Check if is logged
            bool has = await Vault.HasSubscriptionsAsync();
            // In Development the user counts as logged in even without stored subscriptions, so
            // the login button leads to login, not registration.
            IsLogged = has || Environment.Type == EnvironmentType.Development;

            // Button texts are read again on every appearance, so a language change made elsewhere
            // shows up here; UpdateComponent then pushes each new text to its control.
            LoginButton.Text = LanguageService["Controls_Label_btnEntrar", string.Empty, TextResource.CONTROLS];
            BankBranchsMapButton.Text = LanguageService["Controls_Label_lblAgencias", "Agências", TextResource.CONTROLS];
            ContactsButton.Text = LanguageService["Controls_Label_btnContactos", string.Empty, TextResource.CONTROLS];
            AccountOpeningButton.Text = LanguageService["Controls_Button_cmd_OpenAccountButton", "!Abertura de conta!", TextResource.CONTROLS].ToUpper();
            LoginButton.UpdateComponent();
            BankBranchsMapButton.UpdateComponent();
            ContactsButton.UpdateComponent();
            AccountOpeningButton.UpdateComponent();

            // This call is not awaited, so ProcessIDEntryDetail is assigned when the vault read
            // completes, which may be after UpdateView below has run.
            GetProcessIDAsync();

            UpdateView();
        }

        public void ShowBannerClickAlert()
        {
            string message = LanguageService["Message_Label_MensagemAbrirCampanha", "Está prestes a abrir a página da campanha no seu browser. Deseja continuar?", TextResource.MESSAGE];
            string negative = LanguageService["Controls_Label_btnNegative", string.Empty, TextResource.CONTROLS];
            string positive = LanguageService["Controls_Label_btnPositive", string.Empty, TextResource.CONTROLS];

            // The negative button gets no action; only the positive button runs BannerClickAction,
            // which may be null if no one assigned it.
            AlertsService.ShowConfirmation(string.Empty, message, negative, null, positive, BannerClickAction);
        }

        /// <summary>
        /// Iniciar processo de Login/Registo
        /// </summary>
        public async Task Login()
        {
            // The checks run in order (connection, then pending app update, then login state), and
            // each failing check shows its alert and ends the method.
            if (!DeviceService.ConnectionAvailable())
            {
                string noConnectionAvailable = LanguageService["Ecra_Message_No_Connection_Available", "Sem ligação ao banco. Por favor verifique a sua ligação à\u00A0 internet", TextResource.MESSAGE]; //Sem ligação ao banco. Por favor verifique a sua ligação à internet....
                string confirmationText = LanguageService["Controls_Label_btnNeutral", string.Empty, TextResource.CONTROLS];
                AlertsService.ShowAlert("", noConnectionAvailable, confirmationText, null, true);
                return;
            }

            if(EvreTor.Instance.RequiresUpdate)//Posso iniciar a app? Ou tenho uma atualização prévia
            {
                AlertsService.ShowAlert(string.Empty,EvreTor.Instance.UpdateAlert, LanguageService["Controls_Label_btnConfirmar", string.Empty, TextResource.CONTROLS],null,true);
                return;
            }

            if (this.IsLogged)
            {
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.AdsNav, AnalyticsEvents.LoginNav);
                NavigationService.GoToLogin(false, false);
            }
            else
            {
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.AdsNav, AnalyticsEvents.RegistrationNav);
                NavigationService.GoToRegistration();
            }
        }

        /// <summary>
        /// Iniciar processo de visualização de Mapa de Balcões
        /// </summary>
        public async Task ViewBankBranchsMap()
        {
            // Both the analytics call and the navigation run on a thread-pool thread through
            // Task.Run, not on the caller's thread.
            await Task.Run(() =>
            {
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.AdsNav, AnalyticsEvents.BankBranchesMapNav);
                NavigationService.GoToBankBranchesMap();
            });
        }

        /// <summary>
        /// Iniciar processo de visualização de Contactos
        /// </summary>
        public async Task ViewContacts()
        {
            await Task.Run(() =>
            {
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.AdsNav, AnalyticsEvents.ContactsNav);
                NavigationService.GoToContacts();
            });
        }

        /// <summary>
        /// Inicia (ou continua) um processo de abertura de conta.
        /// </summary>
        public async Task OpenAccount()
        {
            // With no connection, the method returns before the processing indicator is shown, so
            // nothing has to be hidden on this path.
            if (!DeviceService.ConnectionAvailable())
            {
                string noConnectionAvailable = LanguageService["Ecra_Message_No_Connection_Available", "Sem ligação ao banco. Por favor verifique a sua ligação à internet", TextResource.MESSAGE]; //Sem ligação ao banco. Por favor verifique a sua ligação à internet....
                string confirmationText = LanguageService["Controls_Label_btnNeutral", "!Ok!", TextResource.CONTROLS];
                AlertsService.ShowAlert("", noConnectionAvailable, confirmationText, null, true);
                return;
            }

            EvreTor.Instance.AlertsService.ShowServiceProcessing(string.Empty);

            // The cached account-creation data is cleared before the status call, so the screens
            // reached below start from data loaded by this run.
            EvreTor.Instance.CmdClearAccountCreationCache();

            EvreTor.Instance.AnalyticsService.ServiceCalled(AnalyticsEvents.AnalyticsEventScreenName(AnalyticsEvents.GetOpeningProcessStatusService, AnalyticsScreenName), AnalyticsScreenName);
            // invoca serviço para conhecer o passo do processo de abertura de conta em curso (se existir)
            GetOpeningProcessStatusResult result = await CMD.OpeningProcessStatusService.Invoke(string.Empty);
            if (result == null) // ERRO no serviço: get-status
            {
                EvreTor.Instance.AlertsService.HideServiceProcessing();
                EvreTor.Instance.AnalyticsService.ReportHandledError(AnalyticsEventType.Technical, AnalyticsEvents.GetErrorInfo(AnalyticsEvents.AdsNav, AnalyticsEvents.CmdOpenAccountError));
                NavigationService.GoToCmdUnspecifiedError();
                return;
            }

            // When this returns false, IsProcessIdValid has already shown the restart dialog, so
            // only the indicator is hidden here.
            if (!IsProcessIdValid(result.StatusId))
            {
                EvreTor.Instance.AlertsService.HideServiceProcessing();
                return;
            }

            // Relies on the numeric order of CmdAccountCreationStep: every step whose value is at
            // or above Started needs customer info loaded before its screen is opened. Here
            // TryGetCustomerInfoIterative is called with 10.
            if ((CmdAccountCreationStep)result.StatusId >= CmdAccountCreationStep.Started) // carrega info do cliente caso o processo tenha avançado para essa fase.
            {
                bool didGetCustomerInfo = await CmdProcessInfoHelper.TryGetCustomerInfoIterative(10);
                if (!didGetCustomerInfo) // ERRO no serviço: get-customer-info
                {
                    EvreTor.Instance.AlertsService.HideServiceProcessing();
                    EvreTor.Instance.AnalyticsService.ReportHandledError(AnalyticsEventType.Technical, AnalyticsEvents.GetErrorInfo(AnalyticsEvents.AdsNav, AnalyticsEvents.CmdGetCustomerInfoError));
                    NavigationService.GoToCmdUnspecifiedError();
                    return;
                }
            }
            // Every path that reaches the switch hides the indicator first. The two polling
            // helpers below show their own indicator again.
            EvreTor.Instance.AlertsService.HideServiceProcessing();

            // navega para os ecrãs de abertura de conta conforme o resultado da invocação
            switch ((CmdAccountCreationStep)result.StatusId)
            {
                case CmdAccountCreationStep.Started:
                case CmdAccountCreationStep.AuthorizeAccessCga:
                    EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.AdsNav, AnalyticsEvents.CmdOnboardNav);
                    NavigationService.GoToCmdOnboarding();
                    break;
                case CmdAccountCreationStep.AMAReturned:
                case CmdAccountCreationStep.EmailMissing:
                case CmdAccountCreationStep.EmailInformed:
                case CmdAccountCreationStep.EmailPendingValidation:
                    EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.AdsNav, AnalyticsEvents.CmdSetEmailNav);
                    NavigationService.GoToCmdSetEmail();
                    break;
                case CmdAccountCreationStep.EmailVerified:
                case CmdAccountCreationStep.EmailReturned:
                case CmdAccountCreationStep.TaxObligationsChosen:
                    EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.AdsNav, AnalyticsEvents.CmdKnowMoreNav);
                    NavigationService.GoToCmdAccountCreation(1);
                    break;
                case CmdAccountCreationStep.AnsweredQuestions:
                    EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.AdsNav, AnalyticsEvents.CmdAccessRequestNav);
                    NavigationService.GoToCmdAccountCreation(2);
                    break;
                case CmdAccountCreationStep.EmployerDataUpdated:
                    EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.AdsNav, AnalyticsEvents.CmdBranchNav);
                    NavigationService.GoToCmdAccountCreation(3);
                    break;
                case CmdAccountCreationStep.AgencySelected:
                    EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.AdsNav, AnalyticsEvents.CmdSetPinNav);
                    NavigationService.GoToCmdAccountCreation(4);
                    break;
                case CmdAccountCreationStep.PINSelected:
                    EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.AdsNav, AnalyticsEvents.CmdSetPasswordNav);
                    NavigationService.GoToCmdAccountCreation(6);
                    break;
                case CmdAccountCreationStep.PasswordSelected:
                    EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.AdsNav, AnalyticsEvents.CmdDocsNav);
                    NavigationService.GoToCmdAccountCreation(8);
                    break;
                case CmdAccountCreationStep.GeneralConditionsAccepted:
                    EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.AdsNav, AnalyticsEvents.CmdGDPRNav);
                    NavigationService.GoToCmdAccountCreation(9);
                    break;
                case CmdAccountCreationStep.AwaitingForChallenge:
                case CmdAccountCreationStep.GDPRAnswered:
                    // Unlike the other branches, these two steps navigate without recording a
                    // NavigateToScreen event.
                    NavigationService.GoToCmdACSMSCode();
                    break;
                case CmdAccountCreationStep.AMAAuthentication:
                case CmdAccountCreationStep.ConsultEmployer:
                case CmdAccountCreationStep.EmployerDataReturned:
                case CmdAccountCreationStep.AMAFetchingData:
                case CmdAccountCreationStep.GettingEmployerData:
                case CmdAccountCreationStep.RequestEmployerDataOnAMA:
                case CmdAccountCreationStep.AMAValidation:
                    // These steps are still waiting on external data, so the status is polled
                    // before the email screen is opened.
                    await HandleCmdSetEmailNavigation();
                    break;
                case CmdAccountCreationStep.OpeningCodeEntered:
                case CmdAccountCreationStep.WaitForAccountCreation:
                case CmdAccountCreationStep.ChallengeAnswered:
                case CmdAccountCreationStep.CreatingAccount:
                    // These steps come after the account-creation request, so the status is polled
                    // until it is final and the user is routed by the outcome.
                    await HandleCmdAccountCreationFinalNavigation(result.StatusId);
                    break;
                case CmdAccountCreationStep.NotACustomer:
                case CmdAccountCreationStep.ConsultEmployerForbidden:
                case CmdAccountCreationStep.ConsultEmployerOutdated:
                case CmdAccountCreationStep.EmployerDataCompleted:
                // These steps route to onboarding just as a process that has not yet started
                // would.
                case CmdAccountCreationStep.Finished: // inicio de um novo processo (processo anterior terminou com sucesso)
                    EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.AdsNav, AnalyticsEvents.CmdOnboardNav);
                    NavigationService.GoToCmdOnboarding();
                    break;
                case CmdAccountCreationStep.ProcessUnderAnalysis:
                    NavigationService.GoToCmdProcessUnderAnalysisError();
                    break;
                case CmdAccountCreationStep.InsufficientData:
                case CmdAccountCreationStep.AlreadyClient:
                case CmdAccountCreationStep.RejectedNationality:
                case CmdAccountCreationStep.OtherNationality:
                case CmdAccountCreationStep.AccountCreationFailed:
                // Abandoned reaches this case only when CheckForIsFinalState does not report it as
                // final, because IsProcessIdValid stops earlier otherwise.
                case CmdAccountCreationStep.Abandoned:
                case CmdAccountCreationStep.AMATokenExpired:
                case CmdAccountCreationStep.HasForeignTaxObligations:
                case CmdAccountCreationStep.NotInAdulthood:
                    // The error info embeds the raw numeric status, so each rejected step is
                    // reported separately in analytics.
                    EvreTor.Instance.AnalyticsService.ReportHandledError(AnalyticsEventType.Technical, AnalyticsEvents.GetErrorInfo(AnalyticsEvents.AdsNav, $"{AnalyticsEvents.CmdAccountCreationStep} {result.StatusId}"));
                    NavigationService.GoToCmdUnspecifiedError();
                    break;
                // Any value not listed above also lands here, including NotStarted and any step
                // value not named in the cases.
                default: // inicio de um novo processo (CmdAccountCreationStep.NotStarted)
                    EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.AdsNav, AnalyticsEvents.CmdOnboardNav);
                    NavigationService.GoToCmdOnboarding();
                    break;
            }
        }

        #region cmd helpers

        /// <summary>
        /// Aguarda que o processo de abertura de conta chegue a fase EmailReturned ou ocorra erro (necessario para confirmar envio de email)
        /// </summary>
        /// <returns></returns>
        private async Task HandleCmdSetEmailNavigation()
        {
            // OpenAccount hid the indicator just before the switch, so it is shown again for the
            // length of the polling.
            EvreTor.Instance.AlertsService.ShowServiceProcessing(string.Empty);

            // pergunta o Id do processo de abertura atual até ocorrer erro ou o status ser EmailReturned
            int statusId = -1;
            // Starts at -1 so the loop runs at least once; it stops on CMDError or EmailReturned,
            // either of which leads to the email screen, or on a timeout or any other final state.
            while (statusId != (int)CmdAccountCreationStep.CMDError
                && statusId != (int)CmdAccountCreationStep.EmailReturned
                && statusId != (int)CmdAccountCreationStep.ProcessTimeout
                && (statusId == -1 || !CmdProcessInfoHelper.CheckForIsFinalState(statusId)))// stop Polling conditions
            {
                // Each pass awaits TryGetStatusIterative with 10. No extra delay is added between
                // passes here.
                statusId = await CmdProcessInfoHelper.TryGetStatusIterative(10);
            }

            EvreTor.Instance.AlertsService.HideServiceProcessing();

            // Only CMDError and EmailReturned lead to the email screen. A timeout or any other
            // final state is reported with its status number and sent to the error screen.
            if (statusId != (int)CmdAccountCreationStep.CMDError
                && statusId != (int)CmdAccountCreationStep.EmailReturned)
            {
                EvreTor.Instance.AnalyticsService.ReportHandledError(AnalyticsEventType.Technical, AnalyticsEvents.GetErrorInfo(AnalyticsEvents.AdsNav, $"{AnalyticsEvents.CmdAccountCreationStep} {statusId}"));
                NavigationService.GoToCmdUnspecifiedError();
                return;
            }

            NavigationService.GoToCmdSetEmail();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.AdsNav, AnalyticsEvents.CmdSetEmailNav);
        }

        /// <summary>
        /// Aguarda que o processo de abertura de conta termine e encaminha o utilizador segundo o resultado obtido.
        /// </summary>
        /// <param name="statusId">Estado de onde o processo de abertura de conta continua - ou seja que invocou o servidor</param>
        /// <returns></returns>
        private async Task HandleCmdAccountCreationFinalNavigation(int statusId)
        {
            // The indicator stays visible until polling stops.
            EvreTor.Instance.AlertsService.ShowServiceProcessing(string.Empty);

            int status = statusId;
            // If the state passed in is already final, the loop body never runs and the user is
            // routed on that state directly.
            while (!CmdProcessInfoHelper.CheckForIsFinalState(status))// stop Polling conditions
            {
                status = await CmdProcessInfoHelper.TryGetStatusIterative(10);
            }

            EvreTor.Instance.AlertsService.HideServiceProcessing();

            // Only Finished counts as success. Any other final state goes to the error screen.
            if (status == (int)CmdAccountCreationStep.Finished)
            {
                NavigationService.GoToCmdWelcomeToCA();
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.AdsNav, AnalyticsEvents.CmdCompleteNav);
            }
            else
            {
                NavigationService.GoToCmdUnspecifiedError();
                // The analytics entry carries the statusId the method was entered with, not the
                // polled status.
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.AdsNav, $"{AnalyticsEvents.CmdAccountCreationStep} {statusId}");
            }
        }

        /// <summary>
        /// Returns false only when the status is both final and one of ProcessTimeout or Abandoned.
        /// For example, a final ProcessTimeout shows the restart dialog and returns false, while a
        /// ProcessTimeout that CheckForIsFinalState does not call final returns true. The caller
        /// then routes it through its switch.
        /// </summary>
        private bool IsProcessIdValid(int statusID)
        {
            bool isFinalStatus = CmdProcessInfoHelper.CheckForIsFinalState(statusID);
            bool processHasExpired = statusID == (int)CmdAccountCreationStep.ProcessTimeout || statusID == (int)CmdAccountCreationStep.Abandoned;

            if (isFinalStatus && processHasExpired)
            {
                string message = LanguageService["Message_cmd_ads_dialog_invalid_pid", "!O processo que tinha em curso expirou e terÃ¡ de recomeÃ§ar um novo processo. Deseja continuar?!", TextResource.MESSAGE]; //O processo que tinha em curso expirou e terá de recomeçar um novo processo. Deseja continuar?
                string negative = LanguageService["Controls_cmd_ac_dialog_cancel_negative", "!NÃ£o!", TextResource.CONTROLS];
                string positive = LanguageService["Controls_cmd_ac_dialog_cancel_positive", "!Sim!", TextResource.CONTROLS];

                // Runs on the positive button only. It replaces the process id and then runs
                // OpenAccount again, which repeats the whole status check with the new id. The
                // negative button does nothing, which leaves the user on this screen.
                Action action = async () =>
                {
                    EvreTor.Instance.AnalyticsService.ServiceCalled(AnalyticsEvents.AnalyticsEventScreenName(AnalyticsEvents.GenerateNewProcessId, AnalyticsScreenName), AnalyticsScreenName);
                    await GenerateNewProcessId();
                    await OpenAccount();
                };

                AlertsService.ShowConfirmation(string.Empty, message, negative, null, positive, action);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The stored id is emptied first. The cache is then asked for a process id with its flag
        /// set to true, so the next status call works from that id.
        /// </summary>
        private static async Task GenerateNewProcessId()
        {
            await Vault.SetCmdProcessIdAsync(string.Empty);
            await EvreTor.Instance.CmdCache.GetProcessId(true);
        }

        #endregion
        private async void GetProcessIDAsync()
        {
            string processID = await Vault.GetCmdProcessIdAsync();
            // The label always starts with "CMD PID: ", followed by the id read from the vault.
            ProcessIDEntryDetail = new VMListEntryDetail("CMD PID: " + processID, 1, EntryDetailType.SmallTextRightAlign);
        }

        /// <summary>
        /// Prefix a deep link must carry before it is parsed. When a link lacks it, the shorter
        /// form below is replaced by this one.
        /// </summary>
        private readonly string _deeplinkUrlType = "alrito://";
        private readonly string _deeplinkUrlTypeVariation = "alrito:";
        public void CheckForPendingDeeplink()
        {
            // Work is done only while IsFinishedLaunching is false, and the flag is set at the
            // end, so a pending link is handled at most once per launch.
            if (EvreTor.Instance.IsFinishedLaunching)
            {
            }
            else
            {
                string authority = string.Empty;
                string query = string.Empty;

                // An app-to-app request takes precedence over a plain deep link. For it, the
                // authority is fixed to "app2app" and the URI's scheme is passed in the query
                // position.
                if (!string.IsNullOrEmpty(EvreTor.Instance.A2APSD2RequestURL))
                {
                    Uri uri = new Uri(EvreTor.Instance.A2APSD2RequestURL);
                    authority = "app2app";
                    query = uri.Scheme;
                }
                else if (!string.IsNullOrEmpty(EvreTor.Instance.DeepLinkUrl))
                {
                    string url = EvreTor.Instance.DeepLinkUrl;
                    if (!url.StartsWith(_deeplinkUrlType, StringComparison.InvariantCultureIgnoreCase))
                        url = url.Replace(_deeplinkUrlTypeVariation, _deeplinkUrlType); // O Android coloca um "/" quando abre pelo browser por isso buscar o que esta no query torna-se complicado

                    // The Uri constructor throws UriFormatException if the string cannot be parsed
                    // as an absolute URI.
                    Uri uri = new Uri(url);
                    authority = uri.Authority;
                    query = uri.Query;
                }

                // When neither URL is set, DeeplinkTo is still called, with both strings empty.
                NavigationService.DeeplinkTo(authority, query);
                EvreTor.Instance.IsFinishedLaunching = true;
            }
        }
    }
}
