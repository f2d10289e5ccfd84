using System.Linq;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Exceptions;
using MelraTia.Core.Input.Cartoes;
using MelraTia.Core.Input.ValmeLix;
using MelraTia.Core.Output.Cartoes;
using MelraTia.Core.Output.ValmeLix;
using MelraTia.Core.Services.Cartoes;
using MelraTia.Core.Services.ValmeLix;
using Xunit;

namespace MelraTia.Tests.Bank
{
    /// <summary>The products' operations: through the app's services where they compile, else through its MethodManager.</summary>
    public partial class MethodLayerTests
    {
        [Fact]
        public async Task VirtualCardRequest_AnsweringTheChallenge_CreatesTheCard()
        {
            await Login();
            var input = new PedidoCartaoVirtualWithChallengeInputData { SubscriptionId = Subscription, AccountNumber = "40000000101" };
            var asked = Assert.IsType<ChallengePositionsData>(await Invoke<PedidoCartaoVirtualWithChallenge>(input));
            var matrix = _state.Subscription(Subscription).MatrixCard;
            var answer = new ChallengeData { Value1 = matrix[asked.Position1], Value2 = matrix[asked.Position2], Value3 = matrix[asked.Position3] };
            var card = Assert.IsType<PedidoCartaoVirtualWithChallengeOutputData>(await Invoke<PedidoCartaoVirtualWithChallenge>(input, answer));

            Assert.Contains(_state.Cards, c => c.CardNumber == card.card_number && c.Type == "V" && c.AccountNumber == "40000000101");
        }

        [Fact]
        public async Task PrepaidCardTopUp_PaidToTheCardsEntity_CreditsTheCard()
        {
            await Login();
            await Call("CAPagamentoServicos", new { Input = new { CID = "40000000101", ENTIDAD = "10500", REFPAG = "000000707", TAMT = 20m } }, true);

            Assert.Equal(-55m, _state.Cards.Single(c => c.Type == "P").Debt);
            Assert.Equal(2480m, _state.Account("40000000101").Balance);
        }

        [Fact]
        public async Task MyProjectJoin_InTheAppsOrder_FundsTheFirstGoalOnce()
        {
            await Login();
            _state.SavingsProjects.Clear();
            var goal = new { Name = "Bicicleta", CategoryId = "6b1f0a52-3c1e-4d7a-9a51-0c2f5e7d1a05", InitialAmount = 300m };
            await Call("CreateMyProject", new { Input = new { AccountNumber = "40000000101", SavingsAccountNumber = "", Goal = goal } });
            await Call("AberturaPoupanca", new { Input = new { Produto = "2224", DoAssociada = "40000000101", Prazo = 12, TipoPrazo = "M" } });
            var savings = _state.Accounts.Last().AccountNumber;
            await Call("TransferenciaPP", new { Input = new { NrCtaPp = savings, Montante = 300m, NrCtaContrapartida = "40000000101" } });
            await Call("CreateMyProject", new { Input = new { AccountNumber = "40000000101", SavingsAccountNumber = savings, Goal = goal } });

            Assert.Equal(300m, Assert.Single(_state.SavingsProjects.Single().Goals).Balance);
            Assert.Equal(2200m, _state.Account("40000000101").Balance);
        }

        [Fact]
        public async Task TermDepositOpening_DebitsTheAssociatedAccount()
        {
            await Login();
            await Call("AberturaConta", new { Input = new { Produto = "DP06", NrDOAssociada = "40000000101", Montante = 1000m, NrUnidades = 6, TipoPrazo = "M" } }, true);

            Assert.Equal(1500m, _state.Account("40000000101").Balance);
            Assert.Contains(_state.Accounts, a => a.Kind == "DP" && a.LinkedAccount == "40000000101" && a.Balance == 1000m && a.OpenedOn == System.DateTime.Today);
        }

        [Fact]
        public async Task OnlinePurchaseAuthorisation_IsListedUntilTheHolderAnswersIt()
        {
            await Login();
            var pending = Assert.IsType<ConsultarMobile3DSOutputData>(await Invoke<ConsultarMobile3DS>(new ConsultarMobile3DSInputData())).Cartoes;
            Assert.Equal(2, pending.Length);
            await Invoke<UpdateLorderioOperationStatus>(new UpdateLorderioOperationStatusInputData { CardNumber = pending[0].CardNumber, ServiceOperationCode = pending[0].ServiceOperationCode });

            var left = Assert.IsType<ConsultarMobile3DSOutputData>(await Invoke<ConsultarMobile3DS>(new ConsultarMobile3DSInputData())).Cartoes;
            Assert.Equal(pending[1].ServiceOperationCode, Assert.Single(left).ServiceOperationCode);
        }

        [Fact]
        public async Task CreditCardPayment_LowersTheCardDebtAndTheAccountBalance()
        {
            await Login();
            await Confirm<MelraTia.Core.Services.PagamentoCartaoCredito>(new PagamentoCartaoCreditoData { NrCtaCartao = "91000000505", NrCtaDO = Account, Montante = 120.40m });

            Assert.Equal(200m, _state.Cards.Single(c => c.CardAccount == "91000000505").Debt);
            Assert.Equal(2379.60m, _state.Account("40000000101").Balance);
        }

        [Fact]
        public async Task GoalReinforcement_MovesMoneyFromTheCurrentAccountIntoTheGoal()
        {
            await Login();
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
            await Login();
            await Call("LiquidacaoTotal", new { Input = new { ContaDP = "45000000404", NrDoAssociada = "40000000101" } }, true);

            Assert.True(_state.Account("45000000404").Closed);
            Assert.Equal(5500m, _state.Account("40000000101").Balance);
        }

        [Fact]
        public async Task PreApprovedCredit_HiredFromASimulation_CreditsTheAccountLessTheOpeningFee()
        {
            await Login();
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
            await Login();
            // PIN field 041234FFFFFFFFFF XOR card field 0000345000000123 (the 12 digits before the check digit)
            await Call("SetCardPin", new { Input = new { Card = new { CardNumber = "4123450000001234", Pin = "041200AFFFFFFEDC" } } });

            Assert.Equal("1234", _state.Cards.Single(c => c.CardNumber == "4123450000001234").Pin);
        }

        [Fact]
        public async Task TeenSubscription_ActivatesOnlyWithItsPinAndConditions()
        {
            await Login();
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
            await Login();
            using var http = new System.Net.Http.HttpClient();
            System.Net.Http.HttpResponseMessage Token(string pin) => http.PostAsync(_url + "/Core/connect/token", new System.Net.Http.FormUrlEncodedContent(new System.Collections.Generic.Dictionary<string, string>
                { ["client_id"] = "app", ["grant_type"] = "username_pin", ["scope"] = "openid", ["username"] = Subscription, ["pin"] = pin })).Result;
            Assert.Equal(System.Net.HttpStatusCode.BadRequest, Token("9999").StatusCode);
            var jwt = (string)Newtonsoft.Json.Linq.JObject.Parse(await Token("1234").Content.ReadAsStringAsync())["access_token"];

            var forged = await Assert.ThrowsAsync<ServiceException>(() => Call("EncryptJWT", new { Input = new { Jwt = jwt + "x" } }));
            Assert.Equal("INVALID_TOKEN", forged.Code);
            await Call("EncryptJWT", new { Input = new { Jwt = jwt } });
        }

    }
}
