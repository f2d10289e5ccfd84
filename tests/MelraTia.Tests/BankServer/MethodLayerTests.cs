using System;
using System.Linq;
using System.Threading.Tasks;
using AlriTo.Core.Exceptions;
using BankServer;
using meltania;
using meltania.Methods;
using meltania.Proxies;
using meltania.Security;
using meltania.Utils;
using Xunit;

namespace MelraTia.Tests.Bank
{
    /// <summary>Tests that use the app's process-wide client state (CAOnlineSession, Environment.ServerUrl) run alone.</summary>
    [CollectionDefinition("BankServer", DisableParallelization = true)]
    public class BankServerCollection
    {
    }

    /// <summary>The bank server's rules through the app's own client (MethodManager, CAOnlineSession), one server per test.</summary>
    [Collection("BankServer")]
    public partial class MethodLayerTests : IAsyncLifetime
    {
        const string Subscription = "10000001";
        BankState _state;
        string _url;

        public async Task InitializeAsync()
        {
            _state = BankState.Load();
            _url = await BankServerHost.StartAsync(0, _state);
            AlriTo.Core.Utils.Environment.ServerUrl = _url;
        }

        public Task DisposeAsync() => BankServerHost.StopAsync(_url);

        [Fact]
        public async Task Login_OpensASessionWithTheRightPinAndRefusesAWrongOne()
        {
            var deviceId = await RegisterDevice("1234");

            var wrong = await Assert.ThrowsAsync<ServiceException>(() => StartSession(deviceId, "9999"));
            Assert.Equal("INVALID_PIN", wrong.Code);
            var output = await StartSession(deviceId, "1234");
            Assert.True(output.MustSignContract);
            Assert.Equal(32, Convert.FromBase64String(output.MobileSessionId).Length);
        }

        [Fact]
        public async Task IdleSession_ExpiresAndTheClientRaisesTheSessionExpiredState()
        {
            await StartSession(await RegisterDevice("1234"), "1234");
            _state.SessionTimeout = TimeSpan.Zero;
            var states = new System.Collections.Generic.List<MethodManager.ServerApplicationErrorState>();
            Action<MethodManager.ServerApplicationErrorState> record = states.Add;
            MethodManager.Current.OnApplicationErrorStateEvent += record;
            try
            {
                var expired = await Assert.ThrowsAsync<ServiceException>(() => Call("CAConsultaSaldo", new { Input = new { AccountNumber = "40000000101" } }));
                Assert.Equal("SESSION_EXPIRED", expired.Code);
            }
            finally
            {
                MethodManager.Current.OnApplicationErrorStateEvent -= record;
            }
            Assert.Contains(MethodManager.ServerApplicationErrorState.SESSION_EXPIRED, states);
        }

        [Fact]
        public async Task Transfer_MovesTheMoneyToTheOtherCustomerAndIsRefusedBeyondTheBalance()
        {
            await StartSession(await RegisterDevice("1234"), "1234");
            var payee = _state.Account("40000000303");

            var refused = await Assert.ThrowsAsync<ServiceException>(() => Transfer(payee.Nib, 2500.01));
            Assert.Equal("INSUFFICIENT_FUNDS", refused.Code);
            await Transfer(payee.Nib, 100);

            var balance = (AlriTo.Core.Data.SaldoData)await new MelraTia.Core.Services.ConsultaSaldo { Input1 = new AlriTo.Core.Data.AccountNumberData("40000000101") }._Invoke();
            var movements = (AlriTo.Core.Data.MovimentosData)await new MelraTia.Core.Services.ConsultaMovimentos { Input1 = new AlriTo.Core.Data.AccountNumberData("40000000101") }._Invoke();
            Assert.Equal(2400m, balance.availableBalance);
            Assert.Equal(-100m, movements.Movimentos[0].Amount);
            Assert.Equal("Rui Pedro Costa", movements.Movimentos[0].BeneficiaryName);
            Assert.Equal(440.50m, payee.Balance);
            Assert.Contains(payee.Movements, m => m.DC == "1" && m.Amount == 100m && m.PayerName == "Ana Maria Sousa");
        }

        [Fact]
        public async Task Payments_OfEachKind_DebitTheAccountAndADucIsPaidOnce()
        {
            await StartSession(await RegisterDevice("1234"), "1234");
            var duc = (AlriTo.Core.Data.DUCData)await new MelraTia.Core.Services.ReferenciaDUC { Input1 = new AlriTo.Core.Data.ReferenciaDUCData { DUC = "156123456789012", NrConta = "40000000101" } }._Invoke();
            Assert.Equal("Taxa de portagem", duc.DescImposto);
            var entity = (AlriTo.Core.Data.EntityDescriptionData)await new MelraTia.Core.Services.ConsultaDesignacaoEntidade { Input1 = new AlriTo.Core.Data.PagamentoServicosData { ENTIDAD = "10001" } }._Invoke();
            Assert.Equal("EDP Comercial", entity.EntityDescription);
            var contribution = (AlriTo.Core.Data.ConsultaPagamentoSegSocialOutputData)await new MelraTia.Core.Services.ConsultaPagamentosSegSocial
                { Input1 = new AlriTo.Core.Data.ConsultaPagamentoSegSocialData { account = "40000000101", ssId = "12345678901", monthlyRemunerationValue = 600m, paymentUnit = "001" } }._Invoke();
            Assert.Equal(169.80m, contribution.amount);

            await Call("CAPagamentoServicos", new { Input = new { CID = "40000000101", ENTIDAD = "10001", REFPAG = "123456789", TAMT = 12.50m } }, true);
            await Call("CAPagamentoDUC", new { Input = new { NrContaDO = "40000000101", DUC = "156123456789012", Montante = duc.Montante } }, true);
            await Call("CAPagamentosSegSocial", new { Input = new { Account = "40000000101", SsId = "12345678901", MonthlyRemunerationValue = 600m, PaymentUnit = "001", Amount = contribution.amount } }, true);
            await Call("CACarregamentoTelemovelInternet", new { Input = new { account = "40000000101", entityId = "21800", reference = "912345678", amount = 15m } });

            Assert.Equal(2257.50m, _state.Account("40000000101").Balance);
            var again = await Assert.ThrowsAsync<ServiceException>(() => Call("CAPagamentoDUC", new { Input = new { NrContaDO = "40000000101", DUC = "156123456789012" } }));
            Assert.Equal("DUC_PAID", again.Code);
        }

        [Fact]
        public async Task CreditCardPayment_LowersTheCardDebtAndTheAccountBalance()
        {
            await StartSession(await RegisterDevice("1234"), "1234");
            var method = new CAPagamentoCtaCartaoV2Method();
            var input = (PagamentoCtaCartaoV2MobileInput)method.Input;
            (input.Input.NrCtaCartao, input.Input.NrCtaDO, input.Input.Montante) = ("91000000505", "40000000101", 120.40m);
            input.MobileCredentials = Answer(await MethodManager.Current.CallMethodAsync(method));
            await MethodManager.Current.CallMethodAsync(method);

            Assert.Equal(200m, _state.Cards.Single(c => c.CardAccount == "91000000505").Debt);
            Assert.Equal(2379.60m, _state.Account("40000000101").Balance);
        }

        [Fact]
        public async Task GoalReinforcement_MovesMoneyFromTheCurrentAccountIntoTheGoal()
        {
            await StartSession(await RegisterDevice("1234"), "1234");
            // As the app does it: the transfer into the savings account, then the goal's share of it (not debited twice).
            await Call("TransferenciaPP", new { Input = new { NrCtaPp = "40000000202", Montante = 200m, NrCtaContrapartida = "40000000101" } });
            await Invoke<MelraTia.Core.Services.MyProject.ReinforceGoals>(new MelraTia.Core.Input.MyProject.ReinforceGoalsInputData
                { GoalReinforcementDto = new System.Collections.Generic.List<meltania.Proxies.MyProject.GoalReinforcementDto> { new meltania.Proxies.MyProject.GoalReinforcementDto { GoalId = "G1", Amount = 200m } } });

            Assert.Equal(1700m, _state.SavingsProjects[0].Goals.Single(g => g.Id == "G1").Balance);
            Assert.Equal(6200m, _state.Account("40000000202").Balance);
            Assert.Equal(2300m, _state.Account("40000000101").Balance);
        }

        [Fact]
        public async Task TermDepositLiquidatedBeforeMaturity_ReturnsTheCapitalWithoutInterest()
        {
            await StartSession(await RegisterDevice("1234"), "1234");
            await Call("LiquidacaoTotal", new { Input = new { ContaDP = "45000000404", NrDoAssociada = "40000000101" } }, true);

            Assert.True(_state.Account("45000000404").Closed);
            Assert.Equal(5500m, _state.Account("40000000101").Balance);
        }

        [Fact]
        public async Task PreApprovedCredit_HiredFromASimulation_CreditsTheAccountLessTheOpeningFee()
        {
            await StartSession(await RegisterDevice("1234"), "1234");
            await Call("Calculate", new { Input = new { Ammount = 2000, Term = 24 } });
            await Call("CreateProposal", new { Input = new { IdSimulation = 1, Nib = _state.Account("40000000101").Nib } });
            await Call("UpdatePreAprovedLimits", new { Input = new { ProposalId = 700001 } }, true);

            Assert.Equal(4450m, _state.Account("40000000101").Balance);
            Assert.Equal(2000m, _state.Accounts.Single(a => a.Kind == "CCO").Balance);
            var refused = await Assert.ThrowsAsync<ServiceException>(() => Call("Calculate", new { Input = new { Ammount = 6500, Term = 24 } }));
            Assert.Equal("INVALID_AMOUNT", refused.Code);
        }

        [Fact]
        public async Task CardPin_SentAsAnIsoFormat0Block_IsStoredInClear()
        {
            await StartSession(await RegisterDevice("1234"), "1234");
            // PIN field 041234FFFFFFFFFF XOR card field 0000345000000123 (the 12 digits before the check digit)
            await Call("SetCardPin", new { Input = new { Card = new { CardNumber = "4123450000001234", Pin = "041200AFFFFFFEDC" } } });

            Assert.Equal("1234", _state.Cards.Single(c => c.CardNumber == "4123450000001234").Pin);
        }

        [Fact]
        public async Task TeenSubscription_ActivatesOnlyWithItsPinAndConditions()
        {
            await StartSession(await RegisterDevice("1234"), "1234");
            var early = await Assert.ThrowsAsync<ServiceException>(() => Call("CreateSubscriptionTorvaBex", new { Input = new { NrClienteTorvaBex = "1000101" } }));
            Assert.Equal("SUBSCRIPTION_INCOMPLETE", early.Code);
            // The PIN travels as a token under the AES key of the parent's subscription, as the app sends it.
            await Call("GetSubscriptionsAesKey", new { Input = new { NrAdesaoTorvaBex = Subscription } });
            var pin = MelraTia.Core.HttpRequests.API.Encoding.AES.Encode(_state.Subscription(Subscription).AesKey, "5678");
            await Call("SetClientPin", new { Input = new { NrClienteTorvaBex = "1000101", NewMobilePin = pin, NewMobilePinConfirmation = pin } });
            await Call("CreateSubscriptionTorvaBex", new { Input = new { NrClienteTorvaBex = "1000101" } });
            var teen = _state.Teens.Single();
            var unaccepted = await Assert.ThrowsAsync<ServiceException>(() => Call("SetSubscriptionStateToActivated", new { Input = new { NrAdesaoTorvaBex = teen.SubscriptionId } }));
            Assert.Equal("SUBSCRIPTION_INCOMPLETE", unaccepted.Code);

            await Call("SetClientGeneralConditions", new { Input = new { NrClienteTorvaBex = "1000101", AcceptedGeneralConditions = true } });
            await Call("SetSubscriptionStateToActivated", new { Input = new { NrAdesaoTorvaBex = teen.SubscriptionId } });
            Assert.Equal("ACTIVE", _state.Subscription(teen.SubscriptionId).State);
            Assert.Equal("5678", _state.Subscription(teen.SubscriptionId).Pin);
        }

        [Fact]
        public async Task App2App_EncryptsOnlyTheIdentityTokenTheBankIssuedForThisSubscription()
        {
            await StartSession(await RegisterDevice("1234"), "1234");
            using var http = new System.Net.Http.HttpClient();
            System.Net.Http.HttpResponseMessage Token(string pin) => http.PostAsync(_url + "/Core/connect/token", new System.Net.Http.FormUrlEncodedContent(new System.Collections.Generic.Dictionary<string, string>
                { ["client_id"] = "app", ["grant_type"] = "username_pin", ["scope"] = "openid", ["username"] = Subscription, ["pin"] = pin })).Result;
            Assert.Equal(System.Net.HttpStatusCode.BadRequest, Token("9999").StatusCode);
            var jwt = (string)Newtonsoft.Json.Linq.JObject.Parse(await Token("1234").Content.ReadAsStringAsync())["access_token"];

            var forged = await Assert.ThrowsAsync<ServiceException>(() => Call("EncryptJWT", new { Input = new { Jwt = jwt + "x" } }));
            Assert.Equal("INVALID_TOKEN", forged.Code);
            await Call("EncryptJWT", new { Input = new { Jwt = jwt } });
        }

        /// <summary>An operation by name through the app's MethodManager, answering the challenge when the server asks.</summary>
        async Task Call(string operation, object input, bool challenge = false)
        {
            var method = new Operation(operation, Newtonsoft.Json.Linq.JObject.FromObject(input));
            var result = await MethodManager.Current.CallMethodAsync(method);
            Assert.Equal(challenge, result is AlriToChallengeMethod);
            if (challenge)
            {
                ((Newtonsoft.Json.Linq.JObject)method.Input)["MobileCredentials"] = Newtonsoft.Json.Linq.JObject.FromObject(Answer(result));
                await MethodManager.Current.CallMethodAsync(method);
            }
        }

        class Operation : AlriToMethod
        {
            readonly string _name;
            public Operation(string name, object input) { _name = name; Input = input; }
            public override string OperationName => _name;
            public override Type OutputType => typeof(MethodOutput);
        }

        async Task<string> RegisterDevice(string pin)
        {
            CAOnlineSession.Current.Invalidate();
            CAOnlineSession.Current.SetSessionHeaderInfo(Subscription, "000000-00000");
            var getDevice = new CAGetMobileDeviceIdMethod();
            var deviceInput = ((GetMobileDeviceIdMobileInput)getDevice.Input).Input;
            deviceInput.SubscriptionId = Subscription;
            deviceInput.MobileCredentials = Answer(await MethodManager.Current.CallMethodAsync(getDevice));
            var deviceId = ((GetMobileDeviceIdOutput)(await MethodManager.Current.CallMethodAsync(getDevice)).Output).DeviceId;

            CAOnlineSession.Current.SetSessionHeaderInfo(Subscription, deviceId);
            var register = new CARegisterMobileMethod();
            ((RegisterMobileMobileInput)register.Input).Input.SubscriptionId = Subscription;
            ((RegisterMobileMobileInput)register.Input).Input.DeviceId = deviceId;
            await MethodManager.Current.CallMethodAsync(register);

            CAOnlineSession.Current.SetSessionEncryptionProviderInfo(pin, EncryptionProvider.CreateSHA1("11223344"), null);
            var activate = new CAActivateMobileMethod();
            var activateInput = ((ActivateMobileMobileInput)activate.Input).Input;
            activateInput.SubscriptionId = Subscription;
            activateInput.DeviceUID = deviceId + ":test";
            activateInput.DeviceInfo = new meltania.Proxies.DeviceInfo { DeviceId = deviceId };
            activateInput.MobileCredentials = Answer(await MethodManager.Current.CallMethodAsync(activate));
            await MethodManager.Current.CallMethodAsync(activate);
            return deviceId;
        }

        async Task<StartSessionMobileOutput> StartSession(string deviceId, string pin)
        {
            var smsHash = EncryptionProvider.CreateSHA1("11223344");
            CAOnlineSession.Current.SetSessionHeaderInfo(Subscription, deviceId);
            CAOnlineSession.Current.SetSessionEncryptionProviderInfo(pin, smsHash, EncryptionProvider.CreateSHA1(deviceId + ":test"));
            var method = new CAStartSessionMobileMethod();
            ((StartSessionMobileMobileInput)method.Input).Input.SubscriptionId = Subscription;
            var output = (StartSessionMobileOutput)(await MethodManager.Current.CallMethodAsync(method)).Output;
            CAOnlineSession.Current.SetSessionEncryptionProviderInfo(pin, smsHash, Convert.FromBase64String(output.MobileSessionId));
            return output;
        }

        async Task Transfer(string nib, double amount)
        {
            var method = new JalriRoenciaInterbancariaMethod();
            var input = (TransferenciaInterbancariaMobileInput)method.Input;
            (input.Input.accountNumber, input.Input.nib, input.Input.amount, input.Input.nomeBeneficiario) = ("40000000101", nib, amount, "Rui Pedro Costa");
            var result = await MethodManager.Current.CallMethodAsync(method);
            if (result is AlriToChallengeMethod)
            {
                input.MobileCredentials = Answer(result);
                await MethodManager.Current.CallMethodAsync(method);
            }
        }

        /// <summary>The matrix-card values at the positions the server asked (zero-based on the wire).</summary>
        MobileCredentials Answer(AlriToMethod challenge)
        {
            var asked = ((GetMobileChallengeOutput)Assert.IsType<AlriToChallengeMethod>(challenge).Output).MobileChallenge;
            var card = _state.Subscription(Subscription).MatrixCard;
            return new MobileCredentials { Value1 = card[asked.Position1 + 1], Value2 = card[asked.Position2 + 1], Value3 = card[asked.Position3 + 1] };
        }
    }
}
