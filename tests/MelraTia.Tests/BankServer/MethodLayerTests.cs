/*
 * Runs the app's services and view models against a BankServer started for each test, with its
 * BankState loaded fresh so balances and codes start from the same values every time.
 * InitializeAsync points the app at the server, gives it an empty data directory and a recording
 * device service; DisposeAsync deletes the directory and stops the server. The helpers at the end
 * mirror how the view models call services: Invoke goes through ServiceManager, Confirm and
 * DeviceId make each challenge call twice, first for the matrix-card positions and then with
 * Answer's values, and Login registers the device, opens a session and loads the accounts as the
 * login screen does. Tests assert on the app's outputs and on the server's state directly.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Exceptions;
using AlriTo.Core.Services;
using BankServer;
using DorroVan;
using MelraTia.App;
using MelraTia.Core.Application;
using MelraTia.Core.Application.Analytics;
using MelraTia.Core.Language;
using MelraTia.Core.Output;
using MelraTia.Core.Services;
using MelraTia.Tests.Framework;
using Xunit;

namespace MelraTia.Tests.Bank
{
    /// <summary>Tests that use the app's process-wide state (EvreTor, CAOnlineSession, Vault, Environment.ServerUrl) run alone.</summary>
    [CollectionDefinition("BankServer", DisableParallelization = true)]
    public class BankServerCollection
    {
    }

    /// <summary>The jobs through the app's services as its view models call them, against one bank server per test.</summary>
    [Collection("BankServer")]
    public partial class MethodLayerTests : IAsyncLifetime
    {
        /// <summary>
        /// The subscription the tests register and log in with, and its preferred account.
        /// </summary>
        const string Subscription = "10000001";
        const string Account = "40000000101";
        BankState _state;
        string _url;
        /// <summary>
        /// xUnit makes a new instance of the class for each test, so each test gets its own
        /// temporary directory.
        /// </summary>
        readonly string _data = System.IO.Directory.CreateTempSubdirectory("melratia-tests").FullName;

        public async Task InitializeAsync()
        {
            _state = BankState.Load();
            // The address StartAsync returns is kept both for the app's ServerUrl and for stopping
            // this server in DisposeAsync.
            _url = await BankServerHost.StartAsync(0, _state);
            AlriTo.Core.Utils.Environment.ServerUrl = _url;
            // The phone's storage (vault, language files) starts empty for each test.
            System.Environment.SetEnvironmentVariable("MELRATIA_DATA", _data);
            var app = EvreTor.Instance;
            // A recorder stands in for the device service so the services can call it without a
            // phone.
            app.DeviceService = DispatchProxy.Create<IVMDeviceService, FrameworkTests.Recorder<IVMDeviceService>>();
            // Kept if an earlier test already set one, since EvreTor.Instance lives for the whole
            // process.
            app.AnalyticsService ??= new AnalyticsService(new System.Collections.Generic.List<IAnalyticsService>());
            // A new language service each time, so no texts chosen in an earlier test carry over.
            app.LanguageService = new LanguageService();
        }

        public Task DisposeAsync()
        {
            // Deleted recursively, since the vault and language files written during the test live
            // under it.
            System.IO.Directory.Delete(_data, true);
            return BankServerHost.StopAsync(_url);
        }

        /// <summary>
        /// The device is registered with PIN 1234 first, so the fingerprint login has a stored PIN
        /// to replay.
        /// </summary>
        [Fact]
        public async Task LoginScreen_FingerprintReplaysTheStoredPinThenTheContractLoadsTheAccountsAndAWrongPinShowsTheServersError()
        {
            await RegisterDevice("1234");
            var app = EvreTor.Instance;
            app.AlertsService = DispatchProxy.Create<IAlertsService, FrameworkTests.Recorder<IAlertsService>>();
            app.NavigationService = DispatchProxy.Create<MelraTia.Core.INavigationService, FrameworkTests.Recorder<MelraTia.Core.INavigationService>>();
            var login = new LoginViewModel();

            await login.PerformLoginWithFingerprint();
            // The login stops at the disclaimer; its first argument is the loading the login runs
            // once the contract is accepted.
            var disclaimer = FrameworkTests.Recorder<MelraTia.Core.INavigationService>.Calls.Last(c => c.Name == nameof(MelraTia.Core.INavigationService.GoToDisclaimer));
            // As DisclaimerViewModel does on acceptance: the signature, then the login's loading.
            await Invoke<SignContract>();
            await ((Func<Task<OutputData>>)disclaimer.Args[0])();
            // The signature reached the server, and the loading selected the preferred account and
            // loaded its balance.
            Assert.True(_state.Subscription(Subscription).ContractSigned);
            Assert.Equal(Account, AccountsManager.SelectedAccount.AccountNumber);
            Assert.True(BalanceManager.ContainsBalanceForAccount(Account));

            (login.PinComponent.Pin1.InputValue, login.PinComponent.Pin2.InputValue, login.PinComponent.Pin3.InputValue, login.PinComponent.Pin4.InputValue) = ("9", "9", "9", "9");
            // The PIN fields were just set to 9999; the server refuses it and its message is shown
            // as the alert's second argument.
            await login.PerformLogin();
            Assert.Contains(FrameworkTests.Recorder<IAlertsService>.Calls, c => c.Name == nameof(IAlertsService.ShowAlert) && (string)c.Args[1] == "O PIN está incorreto.");
        }

        /// <summary>
        /// The challenge is answered correctly, so the wrong SMS code is the only thing the server
        /// can refuse.
        /// </summary>
        [Fact]
        public async Task Registration_WithAWrongSmsCode_IsRefusedAndBindsNoDevice()
        {
            var device = await DeviceId();
            await Invoke<RegisterMobile>(new RegisterMobileData { SubscriptionId = Subscription, DeviceId = device });
            var activation = new ActivateMobileData { SubscriptionId = Subscription, DeviceId = device, SMS = "99999999", PIN = "1234" };

            // The inner call gets the challenge positions; the outer one sends the answer and must
            // throw.
            var refused = await Assert.ThrowsAsync<ServiceException>(async () => await Invoke<ActivateMobileChallenge>(activation, Answer(await Invoke<ActivateMobileChallenge>(activation))));
            Assert.Equal("INVALID_SMS_CODE", refused.Code);
            // The subscription must not hold this device's id afterwards.
            Assert.NotEqual(device, _state.Subscription(Subscription).DeviceId);
        }

        [Fact]
        public async Task IdleSession_ExpiresAndTheAppAsksForTheLoginAgain()
        {
            await Login();
            // A zero timeout expires the open session before the next call; RestoreLogin is
            // cleared first so the assertion shows the failed call set it.
            _state.SessionTimeout = TimeSpan.Zero;
            EvreTor.Instance.RestoreLogin = false;

            var expired = await Assert.ThrowsAsync<ServiceException>(() => Invoke<ConsultaSaldo>(new AccountNumberData(Account)));
            Assert.Equal("SESSION_EXPIRED", expired.Code);
            Assert.True(EvreTor.Instance.RestoreLogin);
        }

        [Fact]
        public async Task Logout_ConfirmedInTheMenu_EndsTheSessionOnTheServerAndLeavesTheApp()
        {
            await Login();
            EvreTor.Instance.AlertsService = DispatchProxy.Create<IAlertsService, FrameworkTests.Recorder<IAlertsService>>();
            EvreTor.Instance.NavigationService = DispatchProxy.Create<MelraTia.Core.INavigationService, FrameworkTests.Recorder<MelraTia.Core.INavigationService>>();
            var navigation = FrameworkTests.Recorder<MelraTia.Core.INavigationService>.Calls;
            navigation.Clear();

            // Logout asks for confirmation; the sixth argument of ShowConfirmation is the confirm
            // action, which is then run directly as a tap on it would.
            new MenuViewModel().Logout();
            ((Action)FrameworkTests.Recorder<IAlertsService>.Calls.Last(c => c.Name == nameof(IAlertsService.ShowConfirmation)).Args[5])();
            // The logout is not awaited here, so the test polls up to 250 times at 20 ms, about
            // five seconds, for the LogOut navigation.
            for (var i = 0; i < 250 && !navigation.Exists(c => c.Name == nameof(MelraTia.Core.INavigationService.LogOut)); i++)
                await Task.Delay(20);

            Assert.Contains(navigation, c => c.Name == nameof(MelraTia.Core.INavigationService.LogOut));
            // No session is left on the server and the app no longer counts itself logged in.
            Assert.Empty(_state.Sessions);
            Assert.False(EvreTor.Instance.IsLoggedIn);
        }

        [Fact]
        public async Task Language_ChosenFromTheServersFiles_GivesTheTextsAndStaysChosenAndTheFileMapsTheBranches()
        {
            // As ChooseLanguageViewModel does: the server's list and files, then the row's language.
            await LanguageManager.Current.UpdateLanguages();
            EvreTor.Instance.LanguageService = await LanguageService.SetLanguage(LanguageManager.enGBID);
            Assert.Equal("No connection to the bank", EvreTor.Instance.LanguageService["Ecra_Title_SemLigacaoAoBanco", "", TextResource.ECRAS]);
            // Run after the choice to check that the chosen language stays current.
            await LanguageManager.LanguageConfigurationManagerAsync();
            Assert.Equal(LanguageManager.enGBID, LanguageManager.Current.CurrentLanguage.LanguageVersion.LanguageID);

            var map = Assert.IsType<ParticularesMapPointsData>(await Invoke<GetParticularesMapPoints>());
            // Each branch in the server's state appears on the map, in the same order.
            Assert.Equal(_state.Branches.Select(b => b.Name), map.Points.Select(p => p.OtherInfo.Nome_Balcao));
        }

        [Fact]
        public async Task Dashboard_OffersThePreApprovedCreditTheServerGrantsAndAsksForTheExpiringDocument()
        {
            // Set before Login, which fetches the document-validation alerts; ten days ahead makes
            // the document one that expires soon.
            _state.Customers.Single(c => c.CustomerNumber == "1000001").DocumentValidUntil = DateTime.Today.AddDays(10);
            await Login();
            EvreTor.Instance.AlertsService = DispatchProxy.Create<IAlertsService, FrameworkTests.Recorder<IAlertsService>>();
            EvreTor.Instance.NavigationService = DispatchProxy.Create<MelraTia.Core.INavigationService, FrameworkTests.Recorder<MelraTia.Core.INavigationService>>();
            var dashboard = new NewDashboardViewModel();
            await dashboard.LoadCAProntoAsync(true);
            await dashboard.HandlePopups();

            Assert.True(dashboard.HasCAProntoValidLimits);
            Assert.True(EvreTor.Instance.IsObsaBexAvailable);
            // The popup goes through navigation, with its message as the first argument.
            var popup = FrameworkTests.Recorder<MelraTia.Core.INavigationService>.Calls.Last(c => c.Name == nameof(MelraTia.Core.INavigationService.GoToDocumentValidation));
            Assert.Equal("O seu documento de identificação expira em breve.", popup.Args[0]);
        }

        [Fact]
        public async Task Enquiries_ListTheAccountsWithThePreferredSelectedTheirMovementsIbanAndTheIntegratedPosition()
        {
            await Login();

            var accounts = Assert.IsType<ConsultaContasAssociadasV2Data>(await Invoke<ConsultaContasAssociadas>());
            // Both accounts come back in this order, and Login's choice of the preferred one stays
            // selected.
            Assert.Equal(new[] { Account, "40000000202" }, accounts.AccountNumbers.Select(a => a.AccountNumber));
            Assert.Equal(Account, AccountsManager.SelectedAccount.AccountNumber);
            Assert.Equal(3, Assert.IsType<MovimentosData>(await Invoke<ConsultaMovimentos>(new AccountNumberData(Account))).Movimentos.Count);
            var iban = Assert.IsType<IBANData>(await Invoke<ConsultaNib>(new AccountNumberData(Account)));
            Assert.Equal(_state.Account(Account).Iban, iban.IBAN);
            var position = Assert.IsType<PosicaoIntegradaData>(await Invoke<ConsultaPosicaoIntegrada>());
            // The deposits (2500 + 6000 + 3000) with the fund, not the life insurance.
            Assert.Equal(14500m, position.TotalDepositos);
        }

        [Fact]
        public async Task Consents_ChangedByTheCustomer_AreReadBack()
        {
            await Login();
            var customer = _state.Subscription(Subscription).CustomerNumber;
            await Invoke<AlteracaoConsentimentosCliente>(new AlteracaoConsentimentosClienteData { NrCliente = customer, ProdutosNaoSimilares = false, ProdutosDeTerceiros = true });

            var consents = Assert.IsType<ConsultaConsentimentosClienteOuputData>(await Invoke<ConsultaConsentimentosCliente>(new ConsultaConsentimentosClienteData { NrCliente = customer }));
            Assert.False(consents.ProdutosNaoSimilares);
            Assert.True(consents.ProdutosDeTerceiros);
        }

        [Fact]
        public async Task Transfer_MovesTheMoneyToTheOtherCustomerAndIsRefusedBeyondTheBalance()
        {
            await Login();
            var payee = _state.Account("40000000303");
            TransferenciaData Transfer(double amount) => new TransferenciaData { accountNumber = Account, nib = payee.Nib, amount = amount, nomeBeneficiario = "Rui Pedro Costa" };

            // 2500.01 is one cent beyond the 2500 the account holds, which the later 2400 after a
            // fee-free 100 transfer bears out.
            var refused = await Assert.ThrowsAsync<ServiceException>(() => Confirm<TransferenciaInterbancaria>(Transfer(2500.01)));
            Assert.Equal("INSUFFICIENT_FUNDS", refused.Code);
            var fee = Assert.Single(Assert.IsType<ComissoesData>(await Invoke<PrecarioDadosComissaoTransferenciaInterbancaria>(
                new ComissaoTransferenciaInterbancariaData { ContaOrigem = Account, ContaDestino = payee.Nib, Montante = 100m })).Comissoes);
            // Commission and tax add up to zero for this transfer between two of the server's
            // accounts.
            Assert.Equal(0m, fee.ValorComissao + fee.ValorImposto);
            await Confirm<TransferenciaInterbancaria>(Transfer(100));

            var balance = Assert.IsType<SaldoData>(await Invoke<ConsultaSaldo>(new AccountNumberData(Account)));
            // Filtered to today, so only the new transfer is listed.
            var movements = Assert.IsType<MovimentosData>(await Invoke<ConsultaMovimentos>(new AccountNumberData(Account), new MovementsFilterData { StartDate = DateTime.Today, EndDate = DateTime.Today }));
            Assert.Equal(2400m, balance.availableBalance);
            Assert.Equal(-100m, Assert.Single(movements.Movimentos).Amount);
            Assert.Equal("Rui Pedro Costa", movements.Movimentos[0].BeneficiaryName);
            // The payee's account gains the 100 (340.50 before), with a movement of DC "1" for 100
            // that names the sender.
            Assert.Equal(440.50m, payee.Balance);
            Assert.Contains(payee.Movements, m => m.DC == "1" && m.Amount == 100m && m.PayerName == "Ana Maria Sousa");
        }

        [Fact]
        public async Task ImmediateTransfer_TakesOnlyAnotherBanksIbanAndChargesTheQuotedCommission()
        {
            await Login();
            EvreTor.Instance.AlertsService = DispatchProxy.Create<IAlertsService, FrameworkTests.Recorder<IAlertsService>>();
            var form = new ImmediateTransferViewModel();
            form.ViewDidLoad();
            form.SetDestinationAccount(_state.Account("40000000303").Iban);
            // An IBAN of one of the server's own accounts is refused by the form, while the other
            // bank's IBAN below passes.
            Assert.False(form.ValidateFields(null));
            form.SetDestinationAccount("PT50003500000012345678909");
            Assert.True(form.ValidateFields(null));

            var transfer = new TransferenciaNacionalData
            {
                dadosGerais = new TransferenciaNacionalInputDadosGerais(), dadosBancoBeneficiario = new TransferenciaNacionalInputDadosBancoBeneficiario(),
                dadosOrdenante = new TransferenciaNacionalInputDadosOrdenante { ContaOrdenante = Account, SubscriptionId = Subscription },
                dadosOperacao = new TransferenciaNacionalInputDadosOperacao { Montante = 100m },
                dadosBeneficiario = new TransferenciaNacionalInputDadosBeneficiario { IBANContaBeneficiario = "PT50003500000012345678909", NomeBenificiario = "Joana Lima" }
            };
            // The resume view model quotes the fee before confirmation: 1.56 in commission and tax
            // together.
            var fee = Assert.Single(Assert.IsType<ComissoesData>(await new ImmediateTransferResumeViewModel().CallPrices(transfer)).Comissoes);
            Assert.Equal(1.56m, fee.ValorComissao + fee.ValorImposto);
            await Confirm<TransferenciaNacional>(transfer);

            // 2500 less the 100 sent and the 1.56 fee leaves 2398.44.
            Assert.Equal(2398.44m, _state.Account(Account).Balance);
        }

        [Fact]
        public async Task FrequentPayment_PickedFromTheList_RunsWithoutChallengeForTheAmountGiven()
        {
            await Login();
            Assert.Equal("Joana Lima", Assert.Single(Assert.IsType<BeneficariesData>(await Invoke<GetBeneficiariesHMBonlyInterbank>()).List).BeneficiaryName);
            // Exactly one frequent service payment is stored for the subscription.
            var frequent = Assert.Single(Assert.IsType<PreProcessedOperationsData>(
                await Invoke<ListPreProcessedOperations>(new PreProcessedInput { TemplateId = meltania.Proxies.PreProcessedOperationType.PagamentoServicos })).List);

            // A single call with no challenge answer, marked pre-authenticated with the frequent
            // operation's reference; 2500 less 30 leaves 2470.
            await Invoke<PagamentoServicos>(new PagamentoServicosData { CID = Account, ENTIDAD = "10001", REFPAG = "123456789", TAMT = 30m, IsPreAuthenticated = true, PreAuthenticatedReferenceNumber = frequent.ReferenceNumber });
            Assert.Equal(2470m, _state.Account(Account).Balance);
        }

        [Fact]
        public async Task Payments_OfEachKind_DebitTheAccountAndADucIsPaidOnce()
        {
            await Login();
            // The lookups come first, as the forms do, giving the DUC amount, the entity name and
            // the contribution due.
            var duc = Assert.IsType<DUCData>(await Invoke<ReferenciaDUC>(new ReferenciaDUCData { DUC = "156123456789012", NrConta = Account }));
            Assert.Equal("Taxa de portagem", duc.DescImposto);
            var entity = Assert.IsType<EntityDescriptionData>(await Invoke<ConsultaDesignacaoEntidade>(new PagamentoServicosData { ENTIDAD = "10001" }));
            Assert.Equal("EDP Comercial", entity.EntityDescription);
            var contribution = Assert.IsType<ConsultaPagamentoSegSocialOutputData>(await Invoke<ConsultaPagamentosSegSocial>(
                new ConsultaPagamentoSegSocialData { account = Account, ssId = "12345678901", monthlyRemunerationValue = 600m, paymentUnit = "001" }));
            // The contribution the server computes for a 600 remuneration; the payment below takes
            // this amount.
            Assert.Equal(169.80m, contribution.amount);

            await Confirm<PagamentoServicos>(new PagamentoServicosData { CID = Account, ENTIDAD = "10001", REFPAG = "123456789", TAMT = 12.50m });
            var payDuc = new PagamentoDUCData { NrContaDO = Account, DUC = "156123456789012", Montante = duc.Montante };
            await Confirm<PagamentoDUC>(payDuc);
            // The payment view model keeps the looked-up amount for the payment.
            TransactionManager.Current.ConsultationAmount = contribution.amount;
            await Confirm<PagamentosSegSocial>(new PagamentoSegSocialData { account = Account, ssId = "12345678901", monthlyRemunerationValue = 600m, paymentUnit = "001" });
            await Confirm<CarregamentoTelemovel>(new CarregamentoTelemovelData { account = Account, entityId = "21800", reference = "912345678", amount = 15 });

            // 2500 less 12.50, the DUC amount, 169.80 and 15 leaves 2257.50.
            Assert.Equal(2257.50m, _state.Account(Account).Balance);
            // Paying the same DUC a second time is refused with DUC_PAID.
            var again = await Assert.ThrowsAsync<ServiceException>(() => Confirm<PagamentoDUC>(payDuc));
            Assert.Equal("DUC_PAID", again.Code);
        }

        /// <summary>A service through the app's ServiceManager, as the view models call it.</summary>
        static Task<OutputData> Invoke<T>(object input1 = null, object input2 = null) where T : BaseService, new()
            => ServiceManager.Current.Invoke<T>(input1, input2);

        /// <summary>A transaction as its view models run it: the first call asks the challenge, the second answers it.</summary>
        async Task<OutputData> Confirm<T>(object input) where T : BaseServiceWithChallenge, new()
        {
            // The inner call gets the challenge positions; Answer reads them from the server's
            // matrix card, and the outer call sends the same input with the answer.
            var output = await Invoke<T>(input, Answer(await Invoke<T>(input)));
            // The service's error message becomes the assertion's message when the transaction
            // fails.
            Assert.False(output.HasError, output.ErrorMessage);
            return output;
        }

        async Task<string> DeviceId()
        {
            var input = new GetMobileDeviceIdMobileData { SubscriptionId = Subscription };
            // Same two-call challenge as Confirm; the second call returns the device id the server
            // assigns.
            return Assert.IsType<DeviceIdData>(await Invoke<GetMobileDeviceId>(input, Answer(await Invoke<GetMobileDeviceId>(input)))).DeviceId;
        }

        /// <summary>The registration of this device as RegistrationViewModel and SMSConfirmationViewModel run it.</summary>
        async Task RegisterDevice(string pin)
        {
            var device = await DeviceId();
            await Invoke<RegisterMobile>(new RegisterMobileData { SubscriptionId = Subscription, DeviceId = device });
            // The SMS code comes from the server's state in place of the SMS the customer would
            // receive.
            var activation = new ActivateMobileData { SubscriptionId = Subscription, DeviceId = device, SMS = _state.Subscription(Subscription).SmsCode, PIN = pin };
            Assert.IsType<SucessData>(await Invoke<ActivateMobileChallenge>(activation, Answer(await Invoke<ActivateMobileChallenge>(activation))));
        }

        /// <summary>
        /// Any output but SessionData, such as a refused PIN, fails the test here.
        /// </summary>
        async Task<SessionData> StartSession(string pin)
            => Assert.IsType<SessionData>(await Invoke<StartSession>(new SessionCredentialsData { SubscriptionID = Subscription, Pin = pin }));

        async Task Login()
        {
            await RegisterDevice("1234");
            await StartSession("1234");
            // As LoginViewModel does after the session opens: the accounts, and the preferred one selected.
            AccountsManager.AccountAssociatedData = (ConsultaContasAssociadasV2Data)await Invoke<ConsultaContasAssociadas>();
            AccountsManager.SelectedAccount = AccountsManager.PreferredOrLowestAccount;
            // The document-validation alerts are kept on EvreTor, where the dashboard's popups
            // look for them.
            EvreTor.Instance.DocumentValidationAlertList = ((AlertasValidacaoDocumentosOutputData)await Invoke<AlertasValidacaoDocumentos>()).ListaAlertas;
        }

        /// <summary>Logged in, with the language chosen as ChooseLanguageViewModel does: the server's list and files, then the row's language.</summary>
        async Task Login(string language)
        {
            // The language files come from the server after the login, and only then does
            // SetLanguage read the chosen one.
            await Login();
            await LanguageManager.Current.UpdateLanguages();
            EvreTor.Instance.LanguageService = await LanguageService.SetLanguage(language);
        }

        /// <summary>The matrix-card values at the positions the service asks.</summary>
        ChallengeData Answer(OutputData asked)
        {
            // Fails the test if the first call answered with anything but challenge positions.
            var positions = Assert.IsType<ChallengePositionsData>(asked);
            var card = _state.Subscription(Subscription).MatrixCard;
            // Each position indexes the subscription's matrix card in the server's state, so the
            // answer is always the correct one.
            return new ChallengeData { Value1 = card[positions.Position1], Value2 = card[positions.Position2], Value3 = card[positions.Position3] };
        }
    }
}
