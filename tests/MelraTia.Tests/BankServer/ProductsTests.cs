using System.Linq;
using System.Threading.Tasks;
using AlriTo.Core.Data;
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
        /// <summary>A service through the app's ServiceManager; the MOCK environment skips its check of the phone's connection.</summary>
        static Task<DorroVan.OutputData> Invoke<T>(object input1 = null, object input2 = null) where T : AlriTo.Core.Services.BaseService, new()
        {
            AlriTo.Core.Utils.Environment.Type = AlriTo.Core.Utils.EnvironmentType.MOCK;
            return MelraTia.App.ServiceManager.Current.Invoke<T>(input1, input2);
        }

        [Fact]
        public async Task VirtualCardRequest_AnsweringTheChallenge_CreatesTheCard()
        {
            await StartSession(await RegisterDevice("1234"), "1234");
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
            await StartSession(await RegisterDevice("1234"), "1234");
            await Call("CAPagamentoServicos", new { Input = new { CID = "40000000101", ENTIDAD = "10500", REFPAG = "000000707", TAMT = 20m } }, true);

            Assert.Equal(-55m, _state.Cards.Single(c => c.Type == "P").Debt);
            Assert.Equal(2480m, _state.Account("40000000101").Balance);
        }

        [Fact]
        public async Task MyProjectJoin_InTheAppsOrder_FundsTheFirstGoalOnce()
        {
            await StartSession(await RegisterDevice("1234"), "1234");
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
            await StartSession(await RegisterDevice("1234"), "1234");
            await Call("AberturaConta", new { Input = new { Produto = "DP06", NrDOAssociada = "40000000101", Montante = 1000m, NrUnidades = 6, TipoPrazo = "M" } }, true);

            Assert.Equal(1500m, _state.Account("40000000101").Balance);
            Assert.Contains(_state.Accounts, a => a.Kind == "DP" && a.LinkedAccount == "40000000101" && a.Balance == 1000m && a.OpenedOn == System.DateTime.Today);
        }

        [Fact]
        public async Task OnlinePurchaseAuthorisation_IsListedUntilTheHolderAnswersIt()
        {
            await StartSession(await RegisterDevice("1234"), "1234");
            var pending = Assert.IsType<ConsultarMobile3DSOutputData>(await Invoke<ConsultarMobile3DS>(new ConsultarMobile3DSInputData())).Cartoes;
            Assert.Equal(2, pending.Length);
            await Invoke<UpdateLorderioOperationStatus>(new UpdateLorderioOperationStatusInputData { CardNumber = pending[0].CardNumber, ServiceOperationCode = pending[0].ServiceOperationCode });

            var left = Assert.IsType<ConsultarMobile3DSOutputData>(await Invoke<ConsultarMobile3DS>(new ConsultarMobile3DSInputData())).Cartoes;
            Assert.Equal(pending[1].ServiceOperationCode, Assert.Single(left).ServiceOperationCode);
        }
    }
}
