/*
 * Base view model for three dashboard entry flows: MyProject savings, CAPronto credit and DPNet.
 * Each flow calls a service, and its reply is handled by type in CallWebServiceSucceed, which
 * stores the data or starts the next step. MyProject is a chain of steps: the click fetches
 * categories, then profile accounts, then the goals vision, and then LoadMyProjectAsyncValidation
 * may sync or create the account before navigating. Replies and flags are kept in private fields
 * and in the EvreTor singleton, and _isMyProjectClicked blocks a second MyProject run until
 * navigation or a failure clears it. A reply type that no case matches logs the user out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core.Application;
using MelraTia.Core.Enum;
using MelraTia.Core.Input.ObsaBex;
using MelraTia.Core.Language;
using MelraTia.Core.Output.ObsaBex;
using MelraTia.Core.Output.CardWallets;
using MelraTia.Core.Output.DPNet;
using MelraTia.Core.Output.MyProject;
using MelraTia.Core.Services.DPNet;
using MelraTia.Core.Utils;
using MelraTia.ViewModels;
using meltania.Exceptions;
using meltania.Proxies.CAPronto;
using meltania.Proxies.MyProject;

namespace MelraTia.Core.ViewModels.Base
{
    public abstract class BaseServiceCallerViewModel : FennoVikBaseViewModel
    {
        /// <summary>
        /// Its SelectedAccountNumber becomes the AccountNumber sent by CreateMyProject in
        /// VerifyExistingSavedAccProfile, so it must be set before that path runs.
        /// </summary>
        public CAListEntryAccountSelector AccountSelectorListEntry { get; set; }

        /// <summary>
        /// Set from the SetCapCreditLimits result when the credit limit reply arrives.
        /// LoadCAProntoAsync reads it right after the awaited limits call to decide whether to
        /// fetch the customer context.
        /// </summary>
        public bool HasCAProntoValidLimits;
        /// <summary>
        /// Set from UpdateCustomerAccountsData when the GetCustomerContext reply arrives.
        /// </summary>
        public bool HasCaProntoAccount;

        /// <summary>
        /// The last replies of the MyProject chain. CallWebServiceSucceed stores them,
        /// LoadMyProjectAsyncValidation reads the goals vision and accounts, and GoToMyProject
        /// reads the sync result.
        /// </summary>
        private GetGoalsVisionOutputData _goalsVisionOutput;
        private ConsultaContasSAVPorAdesaoParticularOutputData _consultaContasOutput;
        private SyncAccountOutputData _syncAccountOutput;
        /// <summary>
        /// Starts true. VerifyExistingSavedAccProfile sets it false when it starts a creation, and
        /// the CreateMyProject reply sets it true again. If it is still false at navigation,
        /// GoToMyProject clears SavingsAccountId.
        /// </summary>
        private bool _mpAccountCreated = true;
        /// <summary>
        /// Re-entry guard for the MyProject click. It is cleared on the cached-available path, in
        /// the final step's finally block and in CallWebServiceFailed.
        /// </summary>
        private bool _isMyProjectClicked { get; set; }
        /// <summary>
        /// Accounting balance of the profile account tied to MyProject. GoToMyProject compares it
        /// with the goals vision total.
        /// </summary>
        private decimal? _mpBalanceInProfile;
        /// <summary>
        /// While true, a GetGoalsVision reply is stored but does not restart the validation step,
        /// so the refresh after creation does not loop.
        /// </summary>
        private bool _isRefreshingGoalsVision;

        public bool IsCAProntoUnavailable
        {
            // True when either the credit operation or the CAPronto operation is in the
            // unavailable map.
            get =>
                EvreTor.Instance.UnavailableOperations.ContainsKey(AppOperationId.Credito) ||
                EvreTor.Instance.UnavailableOperations.ContainsKey(AppOperationId.CAPronto);
        }

        public async Task StartMyProjectButtonOnClick()
        {
            // The unavailable message is shown and the method returns without starting the flow.
            if (EvreTor.Instance.UnavailableOperations.ContainsKey(AppOperationId.MyProject))
            {
                ShowUnavailableMessage(LanguageService["Message_Label_mp_general_maintitle", "!CA Poupança My Project!", TextResource.MESSAGE]);
                return;
            }

            // A second click while the chain is running is ignored.
            if (_isMyProjectClicked)
                return;

            _isMyProjectClicked = true;

            // When MyProject data is already loaded, navigation happens at once and the guard is
            // cleared here, because no service chain will clear it.
            if (EvreTor.Instance.IsMyProjectAvailable)
            {
                GoToMyProject();
                _isMyProjectClicked = false;
                return;
            }

            // The processing indicator stays up across the whole asynchronous chain. It is hidden
            // only in LoadMyProjectAsyncValidation's finally block or in CallWebServiceFailed.
            AlertsService.ShowServiceProcessing("");

            // Cached MyProject data is invalidated before the reload, so stale data is not used.
            EvreTor.Instance.InvalidateMyProject();
            // Only the first call is awaited here. The following steps start from the reply
            // handlers on their own tasks, so this method returns before navigation.
            await Task.Run(GetCategoriesMyProjectAsync);
        }

        /// <summary>
        /// First step of the chain. Its reply stores the categories and starts the accounts lookup.
        /// </summary>
        private async Task GetCategoriesMyProjectAsync()
        {
            EvreTor.Instance.AnalyticsService.ServiceCalled(
                AnalyticsEvents.GetCategories + " at " + AnalyticsScreenName, AnalyticsScreenName);

            await CallWebServiceWithoutUi(() =>
                App.ServiceManager.Current.Invoke<Services.MyProject.GetCategories>(
                    new Core.Input.MyProject.GetCategoriesInputData()));
        }

        /// <summary>
        /// Second step. Its reply is kept in _consultaContasOutput and starts the goals vision
        /// call.
        /// </summary>
        private async Task ConsultaContasSAVPorAdesaoParticularMyProjectAsync()
        {
            EvreTor.Instance.AnalyticsService.ServiceCalled(
                AnalyticsEvents.GetConsultaContasSAVPorAdesaoParticular + " at " + AnalyticsScreenName,
                AnalyticsScreenName);

            await CallWebServiceWithoutUi(() =>
                App.ServiceManager.Current.Invoke<Services.MyProject.ConsultaContasSAVPorAdesaoParticular>(
                    new Core.Input.MyProject.ConsultaContasSAVPorAdesaoParticularInputData()));
        }

        /// <summary>
        /// Third step. Its reply is kept in _goalsVisionOutput and, unless a refresh is in
        /// progress, starts LoadMyProjectAsyncValidation.
        /// </summary>
        private async Task GetGoalsVisionMyProjectAsync()
        {
            EvreTor.Instance.AnalyticsService.ServiceCalled(
                AnalyticsEvents.GetGoalsVision + " at " + AnalyticsScreenName, AnalyticsScreenName);

            await CallWebServiceWithoutUi(() =>
                App.ServiceManager.Current.Invoke<Services.MyProject.GetGoalsVision>(
                    new Core.Input.MyProject.GetGoalsVisionInputData()));
        }

        /// <summary>
        /// Last step of the chain. The finally block always navigates, clears the click guard and
        /// hides the indicator, after early returns and exceptions as well.
        /// </summary>
        private async Task LoadMyProjectAsyncValidation()
        {
            try
            {
                // It stops here only when the accounts reply is missing. In that case MyProject is
                // marked available, and the finally block still navigates.
                if (!GoalsAndAccountsValidation(_goalsVisionOutput, _consultaContasOutput))
                    return;

                var goalsVisionBalance = _goalsVisionOutput.TotalBalance;
                var goalsVisionAccountNr = _goalsVisionOutput.SavingsAccountId;
                // Only accounts with this product code are considered. If Contas is null, accounts
                // is null. The Where is lazy, so it is evaluated again on each Any, Count and
                // foreach.
                var accounts = _consultaContasOutput.Contas?.Where(c => c.Produto == "2224");

                // When the goals vision already names a savings account, it is either found among
                // the profile accounts and synced, or it is not found and the project is marked
                // available with its data soft-cleared.
                if (!String.IsNullOrEmpty(goalsVisionAccountNr))
                {
                    if (accounts != null && accounts.Any(p => p.Conta == goalsVisionAccountNr))
                    {
                        if (SyncBalanceExistingAssociatedAccount(accounts, goalsVisionAccountNr, goalsVisionBalance))
                        {
                            // The balance sent is the one SyncBalanceExistingAssociatedAccount
                            // just stored. The reply fills _syncAccountOutput, which GoToMyProject
                            // reads in the finally block.
                            await CallWebServiceWithoutUi(() =>
                                App.ServiceManager.Current.Invoke<Services.MyProject.SyncAccount>(
                                    new Core.Input.MyProject.SyncAccountInputData()
                                    {
                                        SavingsAccountBalance = _mpBalanceInProfile
                                    }));

                            return;
                        }
                    }
                    else
                    {
                        EvreTor.Instance.IsMyProjectAvailable = true;
                        EvreTor.Instance.SoftClearMyProjectData();
                    }
                }
                else
                {
                    // When there is no linked savings account and no matching profile account,
                    // there is nothing to create, and the flow goes straight to navigation.
                    if (accounts == null || accounts.Count() == 0)
                        return;

                    await VerifyExistingSavedAccProfile(accounts, goalsVisionAccountNr, goalsVisionBalance);
                }
            }
            finally
            {
                GoToMyProject();
                _isMyProjectClicked = false;
                AlertsService.HideServiceProcessing();
            }
        }

        /// <summary>
        /// Copies the goals vision into the singleton when it is present. It returns false only
        /// when the accounts reply is null, and it marks MyProject available and soft-clears its
        /// data in that case.
        /// </summary>
        private bool GoalsAndAccountsValidation(GetGoalsVisionOutputData goalsVisionOutput,
            ConsultaContasSAVPorAdesaoParticularOutputData consultaContasOutput)
        {
            if (goalsVisionOutput != null)
            {
                EvreTor.Instance.MyProjectGoalsVision = goalsVisionOutput;
                EvreTor.Instance.SavingsAccountId = goalsVisionOutput.SavingsAccountId;
            }

            if (consultaContasOutput == null)
            {
                EvreTor.Instance.IsMyProjectAvailable = true;
                EvreTor.Instance.SoftClearMyProjectData();
                return false;
            }

            return true;
        }


        /// <summary>
        /// The caller has already checked that a matching account exists. The method records the
        /// profile balance, sets the DO account and returns whether a sync is needed. Profile 150
        /// and goals 100 returns true and sets SyncedMyProjectBalance. Profile 80 returns true
        /// without the flag. Equal balances or a null profile balance return false. Profile 50 with
        /// a null goals balance returns true, because both comparisons are false.
        /// </summary>
        private bool SyncBalanceExistingAssociatedAccount(
            IEnumerable<ContaSAVPorAdesaoParticularDetalhe> accounts, string goalsVisionAccountNr,
            decimal? goalsVisionBalance)
        {
            var account = accounts.FirstOrDefault(p => p.Conta == goalsVisionAccountNr);

            _mpBalanceInProfile = account.SaldoContabilistico;

            SetSavingsDOAccount(account);
            EvreTor.Instance.IsMyProjectAvailable = true;

            if (_mpBalanceInProfile == goalsVisionBalance || _mpBalanceInProfile == null)
                return false;

            if (_mpBalanceInProfile > goalsVisionBalance)
                EvreTor.Instance.SyncedMyProjectBalance = true;

            return true;
        }

        /// <summary>
        /// ContaProduto holds underscore-separated parts, and the first part is the DO account:
        /// "A_B_C" gives "A". A matching entry must exist in AccountNumbers, since First has no
        /// fallback. A blank ContaProduto changes nothing.
        /// </summary>
        private void SetSavingsDOAccount(ContaSAVPorAdesaoParticularDetalhe account)
        {
            var contaProduto = account.ContaProduto;
            if (!String.IsNullOrWhiteSpace(contaProduto))
            {
                var contaProdutoSplitted = contaProduto.Split('_');

                EvreTor.Instance.SavingsDOAccount = contaProdutoSplitted[0];

                App.AccountsManager.SelectedAccount = App.AccountsManager.AccountAssociatedData.AccountNumbers.First(a =>
                    a.AccountNumber == EvreTor.Instance.SavingsDOAccount);
            }
        }

        //The app has to validate the IdSubscription of the products with the customer subscription
        //To allow the system to activate the right account
        private async Task VerifyExistingSavedAccProfile(IEnumerable<ContaSAVPorAdesaoParticularDetalhe> accounts,
            string goalsVisionAccountNr, decimal? goalsVisionBalance)
        {
            // For "A_B_C" the savings account is "B" and the subscription is "C", the last part.
            // ContaProduto therefore needs at least two parts.
            foreach (var account in accounts)
            {
                var contaProdutoSplitted = account.ContaProduto.Split('_');

                var doAccount = contaProdutoSplitted[0];
                var savingsAccount = contaProdutoSplitted[1];
                var subscriptionAccount = contaProdutoSplitted[contaProdutoSplitted.Length - 1];

                // Only the first account whose subscription matches the current one is used, and
                // the loop breaks after it.
                if (subscriptionAccount == EvreTor.Instance.CurrentSubscription)
                {
                    _mpAccountCreated = false;
                    EvreTor.Instance.SavingsAccountId = savingsAccount;

                    EvreTor.Instance.AnalyticsService.ServiceCalled(
                        AnalyticsEvents.CreateMyProject + " at " + AnalyticsScreenName, AnalyticsScreenName);
                    ServiceCalled = "CreateMyProject";
                    // Creates a goal named "My Project" whose initial and target amounts both
                    // equal the account balance, with zero increments and zero month span.
                    await CallWebService(async () =>
                    {
                        return await App.ServiceManager.Current.Invoke<Services.MyProject.CreateMyProject>(
                            new Core.Input.MyProject.CreateMyProjectInputData
                            {
                                AccountNumber = AccountSelectorListEntry.SelectedAccountNumber,
                                SavingsAccountNumber = savingsAccount,
                                Goal = new GoalCreateDto()
                                {
                                    InitialAmount = account.SaldoContabilistico,
                                    Name = "My Project",
                                    GoalSettings = new GoalSettingsDto
                                    {
                                        IncrementAmount = 0,
                                        IncrementDay = 0,
                                        IncrementPeriod = IncrementPeriodsEnum.Weekly,
                                        TargetAmount = account.SaldoContabilistico,
                                        TargetMonthSpan = 0
                                    }
                                }
                            });
                    });

                    // The goals vision is refreshed after creation. The reply handler also stores
                    // it in _goalsVisionOutput.
                    _isRefreshingGoalsVision = true;
                    // The finally block resets the flag even if the refresh throws. Otherwise
                    // every later goals vision reply would be ignored by the chain.
                    try
                    {
                        await CallWebServiceWithoutUi(() =>
                            App.ServiceManager.Current.Invoke<Services.MyProject.GetGoalsVision>(
                                new Core.Input.MyProject.GetGoalsVisionInputData()));
                    }
                    finally
                    {
                        _isRefreshingGoalsVision = false;
                    }

                    // If the refresh reply arrived, the singleton gets the fresh goals vision and
                    // its savings account id.
                    if (_goalsVisionOutput != null)
                    {
                        goalsVisionAccountNr = _goalsVisionOutput.SavingsAccountId;
                        goalsVisionBalance = _goalsVisionOutput.TotalBalance;

                        EvreTor.Instance.MyProjectGoalsVision = _goalsVisionOutput;

                        EvreTor.Instance.SavingsAccountId =
                            _goalsVisionOutput.SavingsAccountId;
                    }

                    SetSavingsDOAccount(account);
                    EvreTor.Instance.IsMyProjectAvailable = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Only a sync reply whose Result is false takes the first branch. No sync reply, or Result
        /// true, leads to onboarding.
        /// </summary>
        private void GoToMyProject()
        {
            if (!(_syncAccountOutput?.Result ?? true))
            {
                // A null total counts as 0 here, but the liquidation value below subtracts the raw
                // nullable total.
                decimal goalsValue = EvreTor.Instance.MyProjectGoalsVision.TotalBalance ?? 0;

                MovementsManager.NavigatedFromDashboard = true;
                // Profile 130 against goals 120 leads to onboarding. Profile 100 against goals 120
                // sets a liquidation value of 20 and opens partial liquidation. A null profile
                // balance fails the comparison and leaves the liquidation value null.
                if (_mpBalanceInProfile >= goalsValue)
                {
                    NavigationService.GoToMpOnBoarding();
                }
                else
                {
                    EvreTor.Instance.CurrentLiquidationValue =
                        EvreTor.Instance.MyProjectGoalsVision.TotalBalance - _mpBalanceInProfile;


                    NavigationService.GoToMpSyncAccountLiquidatePartialParameters();
                }
            }
            else
            {
                // A creation was started but its reply never set the flag back, so the stored
                // savings account id is dropped before onboarding.
                if (!_mpAccountCreated)
                {
                    EvreTor.Instance.SavingsAccountId = null;
                }

                NavigationService.GoToMpOnBoarding();
            }
        }

        /// <summary>
        /// Runs only when the reload flag is set or forceReload is true. The flag is cleared first,
        /// so a second call made meanwhile skips. The catch sets it again, so the next call retries
        /// after a failure.
        /// </summary>
        public async Task LoadCAProntoAsync(bool forceReload = false)
        {
            if (!EvreTor.Instance.ReloadObsaBexData && !forceReload)
                return;

            EvreTor.Instance.ReloadObsaBexData = false;
            try
            {
                ShowProgress("");

                EvreTor.Instance.InvalidateObsaBex();

                EvreTor.Instance.AnalyticsService.ServiceCalled(
                    AnalyticsEvents.GetConsultaLimiteCreditoPreAprovado + " at " + AnalyticsScreenName,
                    AnalyticsScreenName);

                // Fixed product and channel codes are sent with the customer number.
                var creditData = new ConsultaLimiteCreditoPreAprovadoInputData()
                {
                    NrCliente = App.AccountsManager.AccountAssociatedData.CustomerNumber,
                    Produto = "1800",
                    Canal = "HMB"
                };

                ServiceCalled = "ConsultaLimiteCreditoPreAprovado";
                await CallWebService(async () =>
                    await App.ServiceManager.Current.Invoke<Services.CAPronto.ConsultaLimiteCreditoPreAprovado>(creditData));

                // The customer context is fetched only when the limits reply produced valid
                // limits.
                if (HasCAProntoValidLimits)
                {
                    EvreTor.Instance.AnalyticsService.ServiceCalled(
                        AnalyticsEvents.GetGetCustomerContext + " at " + AnalyticsScreenName, AnalyticsScreenName);

                    var customerContextInput = new GetCustomerContextInputData
                    {
                        SubscriptionId = EvreTor.Instance.CurrentSubscription
                    };
                    ServiceCalled = "GetCustomerContext";
                    await CallWebService(async () =>
                        await App.ServiceManager.Current.Invoke<Services.CAPronto.GetCustomerContext>(
                            customerContextInput));
                }
            }
            catch (Exception)
            {
                EvreTor.Instance.ReloadObsaBexData = true;
            }
            finally
            {
                HideProgress();
            }
        }

        /// <summary>
        /// The reply to the CCO accounts call navigates through NavigateToCAPronto. Simulation
        /// defaults are fetched first, and only when CapConstants is still null.
        /// </summary>
        public async Task CAProntoClickedAsync()
        {
            if (EvreTor.Instance.IsObsaBexAvailable)
            {
                await Task.Run(async () =>
                {
                    ShowProgress("");

                    if (CapSlidersHelper.CapConstants == null)
                        await GetSimulationDefaultValuesAsync();

                    EvreTor.Instance.AnalyticsService.ServiceCalled(
                        AnalyticsEvents.GetConsultaContas_CCO_PorAdesaoParticular + " at " + AnalyticsScreenName,
                        AnalyticsScreenName);

                    ServiceCalled = "ConsultaContas_CCO_PorAdesaoParticular";
                    await CallWebService(async () =>
                        await App.ServiceManager.Current.Invoke<Services.CAPronto.ConsultaContas_CCO_PorAdesaoParticular>(
                            new ConsultaContas_CCO_PorAdesaoParticularInputData()));

                    HideProgress();
                });
            }
            else
            {
                await Task.Run(() => ShowUnavailableMessage(LanguageService["Message_Label_cap_title", "!Crédito Pessoal!", TextResource.MESSAGE]));
            }
        }

        /// <summary>
        /// Builds the defaults request from the cached CapInput. The reply is stored through
        /// SetCapSimDefaultValues.
        /// </summary>
        private async Task GetSimulationDefaultValuesAsync()
        {
            await CallWebService(async () =>
            {
                EvreTor.Instance.AnalyticsService.ServiceCalled(
                    AnalyticsEvents.GetConsultaLimiteCreditoPreAprovado + " at " + AnalyticsScreenName,
                    AnalyticsScreenName);

                var defaultValuesInputData = new DefaultValuesInputData
                {
                    IdGoal = EvreTor.Instance.CapInput.IdGoal,
                    IdRate = EvreTor.Instance.CapInput.IdRate,
                    CreditFamily = EvreTor.Instance.CapInput.CreditFamily
                };

                ServiceCalled = "GetDefaultValues";
                return await App.ServiceManager.Current.Invoke<Services.CAPronto.GetDefaultValues>(
                    defaultValuesInputData);
            }, true);
        }

        /// <summary>
        /// With no CCO accounts, a placeholder with a null Conta is used. With no account, it opens
        /// the simulation if CRC authorisation is given and constants are loaded, shows the
        /// unavailable message if the constants are missing, and opens onboarding otherwise. With
        /// an account, it opens the credits list.
        /// </summary>
        private void NavigateToCAPronto(ConsultaContas_CCO_PorAdesaoParticularOutputData contasCCOOutputData)
        {
            var contaCCO = contasCCOOutputData?.Contas?.FirstOrDefault() ?? new ContaCCOPorAdesaoParticularDetalhe();

            EvreTor.Instance.SelectedCapCreditAccountNumber = contaCCO.Conta;

            if (contaCCO.Conta == null)
            {
                if (EvreTor.Instance.CapCreditCache.IsCrcAuthGiven)
                {
                    if (CapSlidersHelper.CapConstants == null)
                    {
                        ShowUnavailableMessage(LanguageService["Message_Label_cap_general_maintitle", "!CA Pronto!", TextResource.MESSAGE]);
                        return;
                    }
                    NavigationService.GoToCapSimulation();
                    EvreTor.Instance.AnalyticsService.NavigateToScreen(
                        AnalyticsEvents.DashboardNav, AnalyticsEvents.CapSimParametersNav);
                    return;
                }

                NavigationService.GoToCapOnBoarding();
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.DashboardNav,
                    AnalyticsEvents.CapCrcAuthorizationNav);
                return;
            }

            NavigationService.GoToCapCredits();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.DashboardNav,
                AnalyticsEvents.CapCreditsListNav);
        }

        /// <summary>
        /// The reply to this call navigates through NavigateToDPNet.
        /// </summary>
        public async Task DPNetClickedAsync()
        {
            await Task.Run(async () =>
            {
                ShowProgress("");

                EvreTor.Instance.AnalyticsService.ServiceCalled(
                    AnalyticsEvents.GetConsultaContas_CD_PorAdesaoParticular + " at " + AnalyticsScreenName,
                    AnalyticsScreenName);

                ServiceCalled = "ConsultaContas_CD_PorAdesaoParticular";
                await CallWebService(async () =>
                    await App.ServiceManager.Current.Invoke<ConsultaContasCDPorAdesaoParticular>(
                        new Core.Input.DPNet.ConsultaContasCDPorAdesaoParticularInputData()));

                HideProgress();
            });
        }

        private void NavigateToDPNet(ConsultaContasCDPorAdesaoParticularOutputData contasCDOutputData)
        {
            // Any non-null Contas list, even an empty one, opens the list. Only a null reply or a
            // null list opens the contract screen.
            if (contasCDOutputData?.Contas != null)
            {
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.DashboardNav,
                    AnalyticsEvents.DPNetListNav);

                NavigationService.GoToDPNetList();
                return;
            }
            else // go to On Boarding
            {
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.DashboardNav,
                    AnalyticsEvents.DPNetOnboardNav);

                NavigationService.GoToDPNetContract();
            }
        }

        /// <summary>
        /// Every matched case returns. Any other output type, and a null output, fall through to
        /// the logout below.
        /// </summary>
        public override void CallWebServiceSucceed(DorroVan.OutputData output)
        {
            switch (output)
            {
                case GetCategoriesOutputData categoriesOutput:

                    EvreTor.Instance.MyProjectCategories = categoriesOutput.CategoryDto;

                    // Started without awaiting, so this handler returns before the next call in
                    // the chain runs.
                    Task.Run(ConsultaContasSAVPorAdesaoParticularMyProjectAsync);

                    return;

                case ConsultaContasSAVPorAdesaoParticularOutputData accounts:

                    _consultaContasOutput = accounts;

                    Task.Run(GetGoalsVisionMyProjectAsync);

                    return;

                case GetGoalsVisionOutputData goalsVisionData:

                    _goalsVisionOutput = goalsVisionData;

                   // Only a positive limit replaces MaxGoals.
                   if (goalsVisionData?.GoalsCountLimit > 0)
                    {
                        EvreTor.Instance.MaxGoals = goalsVisionData.GoalsCountLimit;
                   }

                    // During the refresh after creation, the reply is only stored, and
                    // VerifyExistingSavedAccProfile reads it.
                    if (!_isRefreshingGoalsVision)
                        Task.Run(LoadMyProjectAsyncValidation);
                    return;

                case SyncAccountOutputData syncAccountData:

                    // Read by GoToMyProject to choose between onboarding and liquidation.
                    _syncAccountOutput = syncAccountData;

                    return;

                case CloseMyProjectOutputData _:

                    // On CloseMyProject completed, forcer reload of goals
                    EvreTor.Instance.MyProjectGoalsVision = null;
                    EvreTor.Instance.MyProjectGoals = null;
                    EvreTor.Instance.GoalCache = null;
                    return;
                case GetGoalsOutputData getGoalsData:

                    EvreTor.Instance.MyProjectGoals = getGoalsData;

                    return;

                case CreateMyProjectOutputData _:
                    // Marks the pending creation as done, so GoToMyProject keeps SavingsAccountId.
                    _mpAccountCreated = true;
                    return;
                ////////////////////////
                //CAPronto data
                ////////////////////////
                case ConsultaLimiteCreditoPreAprovadoOutputData capCreditLimits:
                    HasCAProntoValidLimits = EvreTor.Instance.SetCapCreditLimits(capCreditLimits);
                    return;

                case GetCustomerContextOutputData customerAccounts:
                    HasCaProntoAccount = EvreTor.Instance.UpdateCustomerAccountsData(customerAccounts);
                    // The view is refreshed after the customer context reply updates
                    // HasCaProntoAccount.
                    UpdateView();
                    return;

                case DefaultValuesOutputData capDefaultValues:
                    EvreTor.Instance.SetCapSimDefaultValues(capDefaultValues);
                    return;

                case ConsultaContas_CCO_PorAdesaoParticularOutputData capCreditAccount:
                    NavigateToCAPronto(capCreditAccount);
                    return;

                case RegistarDispositivoOutputData _:
                    // Marks device notification registration complete and logs a technical
                    // analytics event.
                    EvreTor.Instance.IsNotificationRegistrationComplete = true;
                    EvreTor.Instance.AnalyticsService.AddEvent(AnalyticsEventType.Technical, AnalyticsEvents.DashboardDeviceNotificationsSuccess);
                    return;

                case ConsultaContasCDPorAdesaoParticularOutputData creditDPNetAccounts:

                    NavigateToDPNet(creditDPNetAccounts);

                    return;
            }

            // Clears cached MyProject, ObsaBex and other session data, marks the user logged out
            // and navigates to logout.
            EvreTor.Instance.InvalidateMyProject();
            EvreTor.Instance.InvalidateObsaBex();
            EvreTor.Instance.ClearFraulineData();
            EvreTor.Instance.IsLoggedIn = false;
            EvreTor.Instance.HasDashboardVM = false;
            EvreTor.Instance.ClearValmeLixData();
            NavigationService.LogOut();
        }

        /// <summary>
        /// Clears the MyProject guard so the user can click again. A timeout is handed to
        /// HandleTimeoutException and returns before the indicator is hidden. Other errors go to
        /// the base with invalidateApplication false, whatever the caller passed, and then hide the
        /// processing indicator.
        /// </summary>
        public override void CallWebServiceFailed(Exception ex, bool invalidateApplication = true)
        {
            _isMyProjectClicked = false;

            switch (ex)
            {
                //Server timeout
                case AlriToTimeOutException _:
                    HandleTimeoutException();
                    return;
            }

            base.CallWebServiceFailed(ex, false);
            AlertsService.HideServiceProcessing();
        }
    }
}
