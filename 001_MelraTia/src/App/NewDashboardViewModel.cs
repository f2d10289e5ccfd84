/*
 * Drives the home dashboard: it builds the fixed lists of operation tiles, loads the selected
 * account's balance, starts background service calls and opens popups and card-wallet screens.
 * ViewDidLoad loads CAPronto data and then the banner texts. ViewWillAppear fetches the balance,
 * starts the wallet status load on iOS only, and starts device registration, which waits for that
 * wallet task. Outputs passed to the CallWebServiceSucceed override are dispatched by type: wallet
 * process states rebuild the shared status cache and the banner, and card lists pick a card and
 * navigate. Cross-screen state, such as the status cache and the registration flag, lives on
 * EvreTor.Instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Framework.Proxies.CardWallets;
using AlriTo.Core.Utils;
using MelraTia.Core.Application;
using MelraTia.Core.Application.CardWallet;
using MelraTia.Core.Enum;
using MelraTia.Core.Input.CardWallets;
using MelraTia.Core.Language;
using MelraTia.Core.Output.CardWallets;
using MelraTia.Core.Services.CardWallets;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using MelraTia.ViewModels;
using Newtonsoft.Json;
using meltania.Exceptions;
using meltania.Proxies;
using DorroVan;
using Environment = AlriTo.Core.Utils.Environment;

namespace MelraTia.App
{
    public class NewDashboardViewModel : BaseServiceCallerViewModel
    {
        /// <summary>
        /// Set by LoadBanners as HasCCOBanner OR HasCAPBanner; since HasCCOBanner is always set
        /// false there, it ends up equal to HasCAPBanner.
        /// </summary>
        public bool HasBannersToDisplay;
        public bool HasCCOBanner;
        public bool HasCAPBanner;
        public bool HasCWBanner;
        /// <summary>
        /// Set the first time HandlePopups opens the document validation screen, so that screen
        /// opens at most once for this instance.
        /// </summary>
        public bool HasSeenDocumentPopupInSession;
        
        /// <summary>
        /// Set only after the deposit or PCR popup is opened, so later HandlePopups calls stop
        /// before the balance lookup; it is left false when the customer already has cards.
        /// </summary>
        private bool _hasSeenPopupInSession;
        /// <summary>
        /// Holds the last cache entry matched by GetCardMatch; NavigateFromBanner treats null as
        /// "no match" and opens the cards list.
        /// </summary>
        private CwCardStatusCache _processMatchCache;

        public override string AnalyticsScreenName => AnalyticsEvents.DashboardNav;

        public Task LoadMyProjectTask { get; set; }
        /// <summary>
        /// Assigned only on iOS in ViewWillAppear; CardWalletButtonOnClick and
        /// RegisterForNotificationsAsync await it when it is not null.
        /// </summary>
        public Task LoadCardWalletTask { get; set; }
        public Task RegisterNotificationsTask { get; set; }

        /// <summary>
        /// Runs as the positive-button action of the confirmation built in ShowBannerClickAlert.
        /// </summary>
        public Action BannerClickAction { get; set; }

        public string CCOBannerImageUrl { get; set; }

        public string CCOBannerTitleText { get; set; }

        public string CCOBannerMessageText { get; set; }

        public string CCOBannerButtonText { get; set; }

        public string CAPBannerImageUrl { get; set; }

        public string CAPBannerTitleText { get; set; }

        public string CAPBannerMessageText { get; set; }

        public string CAPBannerButtonText { get; set; }

        public string CwBannerMessageText { get; set; }

        public string CwBannerMessageBoldText { get; set; }

        public string CwBannerButtonText { get; set; }

        /// <summary>
        /// Recomputed on every read, unlike the tile titles, which are resolved once in the
        /// constructor.
        /// </summary>
        public string AccountTitleLabel => LanguageService["Controls_Label_lblConta", "!Conta!", TextResource.CONTROLS].ToUpper();

        public string AccountNumberLabel => AccountsManager.SelectedAccount.AccountNumber;

        public string AccountBalanceTitleLabel => LanguageService["Controls_Label_lblSaldoAutorizado", "!Saldo Autorizado!", TextResource.CONTROLS];

        /// <summary>
        /// Set in ViewWillAppear only when the authorized balance is present; otherwise it keeps
        /// its previous value.
        /// </summary>
        public string AccountBalanceValueLabel { get; set; }

        public List<DashboardOperation> CommonOperations { get; set; }

        public List<DashboardOperation> FeaturedOperations { get; set; }

        /// <summary>
        /// Tile titles and handlers are fixed here at construction; each handler ignores sender and
        /// event args and calls a method of this instance.
        /// </summary>
        public NewDashboardViewModel()
        {
            Title = LanguageService["Menu_Title_Inicio", "!Início!", TextResource.MENUS];
            AccountSelectorListEntry = new CAListEntryAccountSelector
            {
                dashboard = false
            };

            #region Model

            // Three common operations, each marked IsCommonOperation = true.
            CommonOperations = new List<DashboardOperation>
            {   
                new DashboardOperation
                {
                    IconName = "balance_movements_icon",
                    OperationTitle = LanguageService["Menu_Title_SaldosEMovimentos", "!Saldos e Movimentos!", TextResource.MENUS],
                    IsCommonOperation = true,
                    OnButtonPressedEvent = (sender, e) => BalanceButtonOnClick()
                },

                new DashboardOperation
                {
                    IconName = "service_payments_icon",
                    OperationTitle = LanguageService["Controls_Label_lblPagamentoServicos", "!Pagamento Serviços!", TextResource.CONTROLS],
                    IsCommonOperation = true,
                    OnButtonPressedEvent = (sender, e) => PaymentsButtonOnClick()

                },

                new DashboardOperation
                {
                    IconName = "interbank_transfers_icon",
                    OperationTitle = LanguageService["Controls_Label_lblTransferenciasNacionais", "!Transferências Nacionais!", TextResource.CONTROLS],
                    IsCommonOperation = true,
                    OnButtonPressedEvent = (sender, e) => TransfersButtonOnClick()
                },

            };

            // Featured operations; on Android CheckToAddDPNet appends one more entry after these
            // three, so it ends last.
            FeaturedOperations = new List<DashboardOperation>
            {   
                new DashboardOperation
                {
                    IconName = "ap_icon",
                    OperationTitle = LanguageService["Message_Label_ap_dashboard_label5", "!Configurar e gerir!", TextResource.MESSAGE].ToUpper(),
                    IsCommonOperation = false,
                    OnButtonPressedEvent = async (sender, e) => await CardWalletButtonOnClick()
                },

                new DashboardOperation
                {
                    IconName = "my_project",
                    OperationTitle = LanguageService["Message_Label_mp_general_maintitle", "!CA Poupança My Project!", TextResource.MESSAGE].ToUpper(),
                    IsCommonOperation = false,
                    OnButtonPressedEvent = async (sender, e) =>
                    {
                        // Set before the await so the flag is already in place when the My Project
                        // flow starts.
                        MovementsManager.NavigatedFromDashboard = true;
                        await StartMyProjectButtonOnClick();
                    }
                },
                new DashboardOperation
                {
                    IconName = "ca_teen_icon",
                    OperationTitle = LanguageService["Controls_Label_lblTorvaBexAdesao", "!Configurar e Gerir!", TextResource.CONTROLS].ToUpper(),
                    IsCommonOperation = false,
                    OnButtonPressedEvent = async (sender, e) => await TorvaBexButtonOnClick()
                }
            };
            #endregion
            // Runs after FeaturedOperations is created, since it adds to that list.
            CheckToAddDPNet();
            EvreTor.Instance.HasDashboardVM = true;
        }

        /// <summary>
        /// Adds the DPNet tile only when the device platform is Android; the platform is read once,
        /// at construction.
        /// </summary>
        void CheckToAddDPNet()
        {
            var device = Environment.DeviceInfo.GetDeviceInfo().Platform;
            if(device == Platform.Android)
            {
                FeaturedOperations.Add(new DashboardOperation
                {
                    IconName = "dp_net_icon",
                    OperationTitle = LanguageService["Menu_Title_ForMe_DPNet", "!depositos a prazo!", TextResource.MENUS].ToUpper(),
                    IsCommonOperation = false,
                    OnButtonPressedEvent = async (sender, e) => await DpNetButtonOnClick()
                });
            }
        }

        private void TransfersButtonOnClick()
        {
            if (EvreTor.Instance.UnavailableOperations.ContainsKey(AppOperationId.Interbancarias))
            {
                ShowUnavailableMessage(LanguageService["Controls_Label_lblTransferenciasNacionais",
                    "!Transferências Nacionais!", TextResource.CONTROLS]);
            }

            // Analytics records the move from the dashboard to the target screen before
            // navigating.
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.DashboardNav, AnalyticsEvents.InterBankTransferNav);
            NavigationService.GoToInterBankTransfer();
        }

        private void PaymentsButtonOnClick()
        {
            if (EvreTor.Instance.UnavailableOperations.ContainsKey(AppOperationId.PagamentoServicos))
            {
                ShowUnavailableMessage(LanguageService["Controls_Label_lblPagamentoServicos", "!Pagamento Serviços!", TextResource.CONTROLS]);
            }
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.DashboardNav, AnalyticsEvents.ServicesPaymentNav);
            NavigationService.GoToServicesPayments();
        }

        private void BalanceButtonOnClick()
        {
            if (EvreTor.Instance.UnavailableOperations.ContainsKey(AppOperationId.SaldosMovimentos))
            {
                ShowUnavailableMessage(LanguageService["Menu_Title_SaldosEMovimentos", "!Saldos e Movimentos!", TextResource.MENUS]);
            }

            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.DashboardNav, AnalyticsEvents.BalanceAndMovementsNav);
            // Flag set before navigating so the balance screen is opened with the dashboard as its
            // origin.
            MovementsManager.NavigatedFromDashboard = true;
            NavigationService.GoToBalanceAndMovements();
        }

        public async Task CardWalletButtonOnClick()
        {
            // Either unavailable key blocks the whole flow: after the message it returns with no
            // analytics and no navigation.
            if (EvreTor.Instance.UnavailableOperations.ContainsKey(AppOperationId.ApplePay) ||
                EvreTor.Instance.UnavailableOperations.ContainsKey(AppOperationId.Cartoes))
            {
                await Task.Run(() => ShowUnavailableMessage(LanguageService["Menu_Title_Cartoes", "!Cartões!", TextResource.MENUS]));
                return;
            }
               
            // Waits for the wallet status load started in ViewWillAppear. On Android this task is
            // never assigned, so there is nothing to wait for.
            if (LoadCardWalletTask != null)
                await LoadCardWalletTask;
            // Recorded only after the wallet status load has finished, just before navigating.
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.DashboardNav, AnalyticsEvents.CWCardsListNav);
            MovementsManager.NavigatedFromDashboard = true;
            await Task.Run(() => NavigationService.GoToCwCardsList()); 
        }

        public async Task TorvaBexButtonOnClick()
        {
            // Uses the separate teen analytics service: one interaction event, then one navigation
            // event.
            EvreTor.Instance.AnalyticsServiceTeen.Interaction(ScreenContext.Home, InteractionType.Button, InteractionNames.APPCATeen);
            EvreTor.Instance.AnalyticsServiceTeen.NavigateTo(ScreenContext.Home, ScreenName.TeensList);
            await Task.Run(() => NavigationService.GoToTorvaBex());
        }

        public async Task DpNetButtonOnClick()
        {
            // Wraps GoToDPNetAsync, which records analytics and then awaits DPNetClickedAsync.
            await Task.Run(() => GoToDPNetAsync());
        }

        /// <summary>
        /// async void, so callers cannot await it and it runs alongside ViewWillAppear. CAPronto
        /// data is awaited first because LoadBanners reads the CAPronto availability flags to
        /// decide HasCAPBanner.
        /// </summary>
        public override async void ViewDidLoad()
        {
            base.ViewDidLoad();

            ShowProgress(string.Empty);

            await LoadCAProntoAsync(true);
            await LoadBanners();

            UpdateView();

            HideProgress();
        }
        
        public override async void ViewWillAppear()
        {
            // LocationID is set before base.ViewWillAppear runs.
            EvreTor.Instance.LocationID = GetLocationIDString("dashboard");
            base.ViewWillAppear();

            ShowProgress(string.Empty);

            EvreTor.Instance.AnalyticsService.ServiceCalled(AnalyticsEvents.GetSaldoData, AnalyticsScreenName);

            // The balance is awaited before any background task starts, so the label can be set
            // first.
            var saldoData = await BalanceManager.GetBalanceForAccount(AccountsManager.SelectedAccount.AccountNumber);

            // A null result or a null authorized balance leaves AccountBalanceValueLabel
            // unchanged.
            if (saldoData?.authorizedBalance != null)
            {
                AccountBalanceValueLabel =
                    DorroVan.VMFormatter.ToAmountFormat(saldoData.authorizedBalance);
            }

            var plat = Environment.DeviceInfo.GetDeviceInfo().Platform;
            if (plat == Platform.iOS)
            {
                // Task.Run with an async method returns a task that completes when that method's
                // work finishes, so awaiting LoadCardWalletTask waits for the whole service call.
                LoadCardWalletTask = Task.Run(LoadCardWalletStateAsync);
            }
            
            // A new registration task starts on every appear; RegisterForNotificationsAsync
            // returns early once IsNotificationRegistrationComplete is true.
            RegisterNotificationsTask = Task.Run(RegisterForNotificationsAsync);

            await LoadCAProntoAsync(false);
            UpdateView();

            HideProgress();
        }

        /// <summary>
        /// Queries the card-creation process states for this app's wallet code; the output handled
        /// in CallWebServiceSucceed rebuilds the status cache and then the wallet banner.
        /// </summary>
        public async Task LoadCardWalletStateAsync()
        {
            EvreTor.Instance.AnalyticsService.ServiceCalled(AnalyticsEvents.GetConsultaEstadoProcessoCriacaoCartao,AnalyticsScreenName);

            var input = new ConsultaEstadoProcessoCriacaoCartaoInputData
            {
                Wallet = Environment.GetCwWalletCode()
            };

            await CallWebServiceWithoutUi(async () => await ServiceManager.Current.Invoke<ConsultaEstadoProcessoCriacaoCartao>(input));
        }
        
        private async Task RegisterForNotificationsAsync()
        {
            if (LoadCardWalletTask != null)
            {
                await LoadCardWalletTask; // perform the registration after card wallet service to be sure the status is loaded
            }
            // Checked after the wallet wait, so a registration that finished meanwhile is not
            // repeated.
            if (EvreTor.Instance.IsNotificationRegistrationComplete)
                return;

            var handle = EvreTor.Instance.NotificationRegistrationHandler;

            // With no handle the error is reported and nothing is sent; the completion flag stays
            // false, so the next appear tries again.
            if (string.IsNullOrEmpty(handle))
            {
                EvreTor.Instance.AnalyticsService.ReportHandledError(AnalyticsEventType.Technical,"Unable to register for notifications due to null handler");
                return;
            }

            EvreTor.Instance.AnalyticsService.ServiceCalled(AnalyticsEvents.AnalyticsEventScreenName(AnalyticsEvents.GetRegistarDispositivo, AnalyticsScreenName), AnalyticsScreenName);
            var platform = Environment.DeviceInfo.GetDeviceInfo().Platform;

            // Any platform other than iOS is sent as Android.
            var input = new RegistarDispositivoInputData
            {
                DeviceHandle = handle,
                Plataforma = platform == Platform.iOS ? MobilePlatform.iOS : MobilePlatform.Android,
                Store = Environment.GetDeviceStore(),
                TagNotificacao = "Subs"
            };

            // On success, CallWebServiceSucceed sets IsNotificationRegistrationComplete and logs
            // an analytics event.
            await CallWebServiceWithoutUi(async () => await ServiceManager.Current.Invoke<RegistarDispositivo>(input));
        }

        public void GoToChangeSelectedAccount()
        {
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.DashboardNav, AnalyticsEvents.AccountSelectorNav);

            NavigationService.GoToAccountSelector();
        }

        /// <summary>
        /// async void wrapper, so it can be used where no Task is expected; exceptions from
        /// CAProntoClickedAsync cannot be awaited by the caller.
        /// </summary>
        public async void GoToCapOnboarding()
        {
            await CAProntoClickedAsync();
        }

        public void ShowBannerClickAlert()
        {
            var message = LanguageService["Message_Label_MensagemAbrirCampanha", "Está prestes a abrir a página da campanha no seu browser. Deseja continuar?", TextResource.MESSAGE];
            var btnNo = LanguageService["Controls_Label_btnNegative", string.Empty, TextResource.CONTROLS];
            var btnyes = LanguageService["Controls_Label_btnPositive", string.Empty, TextResource.CONTROLS];

            // The negative button gets a null action and only the positive button runs
            // BannerClickAction.
            AlertsService.ShowConfirmation(string.Empty, message, btnNo, null, btnyes, BannerClickAction);
        }

        /// <summary>
        /// Computes the banner flags and fills the CCO and CAP texts. The texts are set whether or
        /// not a banner is shown, and CAPBannerImageUrl is not touched here.
        /// </summary>
        public async Task LoadBanners()
        {
            // The CAP banner needs all three conditions: CAPronto available, valid limits and a
            // CAPronto account.
            bool isCAProntoAvailable = !IsCAProntoUnavailable && HasCAProntoValidLimits && HasCaProntoAccount;

            HasCCOBanner = false;
            HasCAPBanner = isCAProntoAvailable;

            HasBannersToDisplay = HasCCOBanner || HasCAPBanner;

            CCOBannerImageUrl = string.Empty;
            CCOBannerTitleText = LanguageService["Message_CCO_Banner_Card_Label", "!Cartão Premier!", TextResource.MESSAGE];
            CCOBannerMessageText = LanguageService["Message_CCO_Banner_Description_Label", "!Oferta exclusiva para si!", TextResource.MESSAGE];
            CCOBannerButtonText = LanguageService["Controls_CCO_Banner_Label_Continue", "!Ver oferta!", TextResource.CONTROLS];

            CAPBannerTitleText = LanguageService["Message_CAP_Banner_Title_Label", "!CA Crédito Pronto!", TextResource.MESSAGE];
            CAPBannerMessageText = LanguageService["Message_CAP_Banner_Info_Label", "!Num clique, faz acontecer!!", TextResource.MESSAGE];
            CAPBannerButtonText = LanguageService["Controls_CAP_Banner_Label_Continue", "!Saber mais!", TextResource.CONTROLS];
        }

        /// <summary>
        /// Two independent checks in order: first the document validation screen, at most once per
        /// instance; then, for accounts opened through the app in the last 30 days, either the
        /// deposit popup or the PCR popup.
        /// </summary>
        public async Task HandlePopups()
        {
            // With a null list, Count > 0 evaluates to false, so no document popup.
            var hasToValidateDocuments = EvreTor.Instance.DocumentValidationAlertList?.Count > 0;
            if (hasToValidateDocuments && !HasSeenDocumentPopupInSession)
            {
                HasSeenDocumentPopupInSession = true;

                // Uses the message code of the first message of the first alert; a null alert or
                // message gives an empty string.
                var message = EvreTor.Instance.DocumentValidationAlertList[0]?.ListaMensagens[0]?.CodigoMensagem ?? string.Empty;
                var buttonText = LanguageService["Message_popup_invalid_document_buttonText", "!Continuar!", TextResource.MESSAGE].ToUpper();

                await NavigationService.GoToDocumentValidation(message, buttonText);
            }

            if (_hasSeenPopupInSession)
            {
                return;
            }

            // ContaAbertaAlriTo equal to "0" means the account was not opened here, so no
            // onboarding popup is shown.
            if (string.Compare(AccountsManager.SelectedAccount.ContaAbertaAlriTo, "0") == 0)
            {
               return;
            }

            // Days since account opening, as a fraction: an account opened 30.5 days ago gives
            // 30.5 and the popup is skipped, while exactly 30 still passes.
            var popupDeadline = (DateTime.Now - AccountsManager.SelectedAccount.DataAberturaConta).TotalDays;

            if (popupDeadline > 30)
            {
                return; // nao mostrar mais o popup visto que a conta foi aberta a há mais que 30 dias
            }

            EvreTor.Instance.AnalyticsService.ServiceCalled(AnalyticsEvents.GetConsultaSaldo + " at " + AnalyticsScreenName,AnalyticsScreenName);

            SaldoData saldoData = await BalanceManager.GetBalanceForAccount(
                AccountsManager.SelectedAccount.AccountNumber);

            bool hasDeposit = string.Compare(AccountsManager.SelectedAccount.DepositoEfectuado, "1") == 0; 
            // A null balance makes the lifted comparison false, so the deposit popup is shown.
            // Example: required 50 and available 49.99 gives false, which also leads to the
            // deposit popup.
            bool hasBalance = saldoData?.availableBalance >=
                              (decimal)EvreTor.Instance.CmdPCRCache.RequiredBalanceForCardRequest;

            // A missing deposit or a balance too low is enough for the deposit popup; the PCR
            // popup is then not considered in this call.
            if (!hasDeposit || !hasBalance)
            {
                NavigationService.GoToCmdDepositPopup();
                _hasSeenPopupInSession = true;
                return;
            }

            if (string.Compare(AccountsManager.AccountAssociatedData.ClienteComCartoes, "1") == 0)
            {
                return; // Já tem cartões, por isso não pede o PCR
            }

            NavigationService.GoToCmdPCRPopup();
            _hasSeenPopupInSession = true;
        }

        /// <summary>
        /// Runs two service calls one after the other under a processing indicator: the wallet card
        /// list, which CallWebServiceSucceed stores on EvreTor.Instance, and then the card list. If
        /// that output is a CartaoRequestData, the success handler matches a card and navigates.
        /// </summary>
        public async Task GoToCwFinishSettingUp()
        {
            EvreTor.Instance.AlertsService.ShowServiceProcessing(string.Empty);

            await CallWebServiceWithoutUi(async () => await ServiceManager.Current.Invoke<ConsultaCartoesWallet>(new ConsultaCartoesWalletInputData
            {
                Wallet = Environment.GetCwWalletCode()
            }));

            await CallWebServiceWithoutUi(async () => await ServiceManager.Current.Invoke<Core.Services.ConsultaCartoes>(new AlriTo.Core.Data.CartaoData
            {
                Type = 1
            }));

            // On failure, CallWebServiceFailed's default branch also hides the indicator.
            EvreTor.Instance.AlertsService.HideServiceProcessing();
        }

        /// <summary>
        /// Replaces the shared status cache with a new list built from the process states; a null
        /// output or null Processos gives an empty list, not null.
        /// </summary>
        private void GenerateCwCache(ConsultaEstadoProcessoCriacaoCartaoOutputData cartoesWalletOutputData)
        {
            var cache = new List<CwCardStatusCache>();
            if (cartoesWalletOutputData?.Processos != null)
            {
                foreach (var item in cartoesWalletOutputData.Processos)
                {
                    cache.Add(new CwCardStatusCache
                    {
                        CardId = item.NrCartao,
                        Status = Core.ViewModels.Cards.CardHelper.GetCWProcessState(item)
                    });
                }
            }

            EvreTor.Instance.CwCardStatusCacheList = cache;
        }

        /// <summary>
        /// Searches every cache entry against every card; break exits only the inner loop, so a
        /// later matching entry overwrites an earlier one and the last match wins. A null cache
        /// returns without navigating; otherwise NavigateFromBanner always runs.
        /// </summary>
        private void GetCardMatch(CartaoRequestData consultaCartoesOutput)
        {
            if (EvreTor.Instance.CwCardStatusCacheList == null)
            {
                return;
            }

            foreach (var item in EvreTor.Instance.CwCardStatusCacheList)
            {
                foreach (var card in consultaCartoesOutput.Cartoes)
                {
                    // Entries in Step4 never match, whatever the card number.
                    if (card.NrCartaoVirtual == item.CardId && item.Status != CwActivationStatus.Step4)
                    {
                        CardManager.Instance.CardData = card;
                        _processMatchCache = item;
                        break;
                    }
                }
            }
            NavigateFromBanner();
        }

        /// <summary>
        /// Three routes: no match opens the cards list, Step3 opens PIN setup, and any other status
        /// opens activation with false.
        /// </summary>
        private void NavigateFromBanner()
        {
            if (_processMatchCache == null)
            {
                NavigationService.GoToCwCardsList();
                return;
            }

            if (_processMatchCache.Status != CwActivationStatus.Step3)
            {
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.DashboardNav, AnalyticsEvents.CWCardsActivationNav);
                NavigationService.GoToCwActivation(false);
            }
            else
            {
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.DashboardNav, AnalyticsEvents.CwSetPinNav);
                NavigationService.GoToCwSetPin();
            }
        }

        /// <summary>
        /// Fills the wallet banner. An in-progress entry (neither Step0 nor Step4) gets the PIN or
        /// add-card text. Otherwise the join text is shown under the showPopover condition; with a
        /// null or empty cache it is always shown. HasCWBanner is only ever set to true here.
        /// </summary>
        private void ShowCwActivationBanner()
        {
            // The first entry that is neither Step0 nor Step4 decides the message; later entries
            // are ignored.
            CwCardStatusCache cache = EvreTor.Instance.CwCardStatusCacheList?.FirstOrDefault(c => c.Status != CwActivationStatus.Step0 && c.Status != CwActivationStatus.Step4);

            if (cache != null)
            {
                HasCWBanner = true;

                // Step3 gets the set-PIN text; every other in-progress status gets the
                // finish-adding text.
                if (cache.Status == CwActivationStatus.Step3)
                {
                    CwBannerMessageText = LanguageService["Message_Label_ap_dashboard_label2", "!Ainda não definiu um pin para o cartão!", TextResource.MESSAGE];
                    CwBannerMessageBoldText = LanguageService["Message_Label_applepay", "!Apple Pay!", TextResource.MESSAGE];
                    CwBannerButtonText = LanguageService["Message_Label_ap_dashboard_label3", "!definir!", TextResource.MESSAGE].ToUpper();
                }
                else
                {
                    CwBannerMessageText = LanguageService["Message_Label_ap_dashboard_label1", "!Ainda não finalizou a adição do cartão à!", TextResource.MESSAGE];
                    CwBannerMessageBoldText = LanguageService["Message_Label_applewallet", "!Apple Wallet!", TextResource.MESSAGE];
                    CwBannerButtonText = LanguageService["Message_Label_ap_dashboard_label4", "!adicionar!", TextResource.MESSAGE].ToUpper();
                }

                UpdateView();

                return;
            }

            // Reached only when no entry is in progress, that is every entry is Step0 or Step4, or
            // the list is null or empty.
            bool cacheIsNullOrEmpty = EvreTor.Instance.CwCardStatusCacheList == null || EvreTor.Instance.CwCardStatusCacheList.Count == 0;
            bool hasCards = EvreTor.Instance.CwCardStatusCacheList?.Any(c => c.Status == CwActivationStatus.Step1) is true;
            bool hasStep4 = EvreTor.Instance.CwCardStatusCacheList?.Any(c => c.Status == CwActivationStatus.Step4) is true;

            // && binds tighter than ||, so this reads (hasCards && !hasStep4) ||
            // cacheIsNullOrEmpty.
            bool showPopover = hasCards && !hasStep4 || cacheIsNullOrEmpty;

            if (showPopover)
            {
                HasCWBanner = true;

                CwBannerMessageText = LanguageService["Message_Label_ap_dashboard_label6", "!A nova forma de pagar com o seu cartão CA.!", TextResource.MESSAGE];
                CwBannerMessageBoldText = string.Empty;
                CwBannerButtonText = LanguageService["Message_Label_ap_dashboard_label7", "!Aderir!", TextResource.MESSAGE].ToUpper();

                UpdateView();
            }
        }

        public async Task GoToDPNetAsync()
        {
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsScreenName, ScreenName.DPNet);
            await DPNetClickedAsync();
        }

        /// <summary>
        /// Dispatches on the runtime output type; types not listed go to the base handler.
        /// </summary>
        public override void CallWebServiceSucceed(OutputData output)
        {
            switch (output)
            {
                case ConsultaEstadoProcessoCriacaoCartaoOutputData cartoesWalletOutputData:
                    GenerateCwCache(cartoesWalletOutputData);
                    ShowCwActivationBanner();
                    break;
                case CartaoRequestData consultaCartoesOutput:
                    GetCardMatch(consultaCartoesOutput);
                    break;
                case ConsultaCartoesWalletOutputData cartoesWalletOutputData:
                    // Stores the wallet card list for other screens and does not navigate.
                    EvreTor.Instance.CardsWalletData = cartoesWalletOutputData;
                    break;
                case RegistarDispositivoOutputData registaroperacoesbyuser:
                    EvreTor.Instance.IsNotificationRegistrationComplete = true;
                    EvreTor.Instance.AnalyticsService.AddEvent(AnalyticsEventType.Technical,
                        AnalyticsEvents.DashboardDeviceNotificationsSuccess);
                    break;
                default:
                    base.CallWebServiceSucceed(output);
                    break;
            }
        }

        /// <summary>
        /// Timeouts get their own handler; every other exception goes to the base with
        /// invalidateApplication false, whatever the caller passed, and the processing indicator is
        /// hidden.
        /// </summary>
        public override void CallWebServiceFailed(Exception ex, bool invalidateApplication = true)
        {
            switch (ex)
            {
                case AlriToTimeOutException _:
                    HandleTimeoutException();
                    break;
                default:
                    base.CallWebServiceFailed(ex, false);
                    AlertsService.HideServiceProcessing();
                    break;
            }
        }
    }

    /// <summary>
    /// Data for one dashboard tile; async lambdas assigned to OnButtonPressedEvent run as async
    /// void handlers, so their exceptions are not returned to the caller.
    /// </summary>
    public class DashboardOperation
    {
        public string IconName { get; set; }
        public string OperationTitle { get; set; }
        public bool IsCommonOperation { get; set; }
        public EventHandler OnButtonPressedEvent { get; set; }
    }
}
