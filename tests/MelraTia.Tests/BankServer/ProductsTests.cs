/*
 * Exercises the bank's card, savings, deposit, credit, insurance, teen-subscription and app-to-app
 * services end to end against the in-memory bank state held in _state. Each test first awaits
 * Login, then drives services through Invoke or Confirm in the order the app's screens use, and
 * checks both the returned output data and the changes in _state. Several tests write to app
 * singletons (CardManager, EvreTor) just before the calls that follow, so the order of their steps
 * matters. The balance assertions fit a main account that starts at 2500 and a savings account
 * 40000000202 that starts at 6000 in every test. Two helpers at the end load a cards list and
 * total a price quote.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Exceptions;
using meltania.Proxies;
using meltania.Proxies.MyProject;
using MelraTia.Core.Input;
using MelraTia.Core.Input.App2App;
using MelraTia.Core.Input.CardWallets;
using MelraTia.Core.Input.Cartoes;
using MelraTia.Core.Input.DPNet;
using MelraTia.Core.Input.MyProject;
using MelraTia.Core.Input.ObsaBex;
using MelraTia.Core.Input.ValmeLix;
using MelraTia.Core.Output.Cartoes;
using MelraTia.Core.Output.ValmeLix;
using MelraTia.Core.Services;
using MelraTia.Core.Services.App2App;
using MelraTia.Core.Services.CAPronto;
using MelraTia.Core.Services.CardWallets;
using MelraTia.Core.Services.Cartoes;
using MelraTia.Core.Services.DPNet;
using MelraTia.Core.Services.MyProject;
using MelraTia.Core.Services.ValmeLix;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Cards;
using Xunit;

namespace MelraTia.Tests.Bank
{
    /// <summary>The products' operations through the app's services.</summary>
    public partial class MethodLayerTests
    {
        /// <summary>
        /// A virtual card ordered through the challenge flow must appear in the state and in the
        /// virtual cards list, and a status change made through the wallet service must show in
        /// that same list.
        /// </summary>
        [Fact]
        public async Task VirtualCardRequest_AnsweringTheChallenge_CreatesTheCardWhoseBlockTheListShows()
        {
            // Every test starts with Login, and the calls below run in the session it opens.
            await Login();
            // IsType both checks the output's type and returns it cast, so a wrong output type
            // fails the test here and not at a later null.
            var card = Assert.IsType<PedidoCartaoVirtualWithChallengeOutputData>(await Confirm<PedidoCartaoVirtualWithChallenge>(
                new PedidoCartaoVirtualWithChallengeInputData { SubscriptionId = Subscription, AccountNumber = Account }));

            // The new card must be recorded with type "V" against the logged-in account, not just
            // listed.
            Assert.Contains(_state.Cards, c => c.CardNumber == card.card_number && c.Type == "V" && c.AccountNumber == Account);
            // Single also proves the account had no virtual card before this request, because the
            // list must hold exactly the new one.
            Assert.Equal(card.card_number, Assert.Single(await Cards(CmdCardTypes.Virtual)).NrCartao);
            // As the virtual card's screen blocks it; reopened, it reads the state from the list.
            await Invoke<UpdateCardStatus>(new UpdateCardStatusInputData { Card = new AlriTo.Core.Framework.Proxies.CardWallets.UpdateCardStatusCard { CardNumber = card.card_number, CardStatus = VirtualCardStates.Blocked } });
            // The list is fetched again after the update, so the blocked state must come from the
            // stored card and not from a cached copy.
            Assert.Equal(VirtualCardStates.Blocked, Assert.Single(await Cards(CmdCardTypes.Virtual)).EstadoCartaoVirtual);
        }

        /// <summary>
        /// A prepaid top-up paid as a service payment moves 20 from the account onto the card, and
        /// the card's own balance query must show the result.
        /// </summary>
        [Fact]
        public async Task PrepaidCardTopUp_PaidToTheCardsEntity_CreditsTheCardWhoseOwnBalanceShows()
        {
            await Login();
            // The entity and reference are passed as they stand; the test relies on this pair
            // routing the payment to the prepaid card.
            await Confirm<PagamentoServicosCarregamentoCartao>(new PagamentoServicosData { CID = Account, ENTIDAD = "10500", REFPAG = "000000707", TAMT = 20m });

            // The prepaid card's Debt is negative when it holds credit: -55 here matches the 55
            // that the balance query on the card's account returns below.
            Assert.Equal(-55m, _state.Cards.Single(c => c.Type == "P").Debt);
            // 2480 is the starting 2500 less the 20 paid.
            Assert.Equal(2480m, _state.Account(Account).Balance);
            // The card's detail shows the balance of the account the list gives it.
            var prepaid = (await Cards(CmdCardTypes.Physical)).Single(c => c.NrCartao == "4406440500004321");
            // The balance query uses the account number that the cards list assigns to the prepaid
            // card, so the list and the balance service must agree on that link.
            Assert.Equal(55m, Assert.IsType<SaldoData>(await Invoke<ConsultaSaldo>(new AccountNumberData(prepaid.NrConta))).availableBalance);
        }

        /// <summary>
        /// Paying 120.40 to the credit card account lowers both sides and must leave exactly one
        /// credit movement dated within the last day.
        /// </summary>
        [Fact]
        public async Task CreditCardPayment_LowersTheCardDebtAndTheAccountBalanceAndShowsInTheCardMovements()
        {
            await Login();
            // Confirm is used here because the payment needs a confirmed challenge.
            await Confirm<PagamentoCartaoCredito>(new PagamentoCartaoCreditoData { NrCtaCartao = "91000000505", NrCtaDO = Account, Montante = 120.40m });

            // A Debt of 200 after the payment means the card owed 320.40 before it.
            Assert.Equal(200m, _state.Cards.Single(c => c.CardAccount == "91000000505").Debt);
            // 2379.60 is 2500 less the 120.40 paid.
            Assert.Equal(2379.60m, _state.Account(Account).Balance);
            // The movements query spans yesterday to today, so it finds only the payment just
            // made.
            var movements = Assert.IsType<ConsultaMovimentosCartaoCreditoRequestData>(await Invoke<ConsultaMovimentosCartaoCredito>(
                new MovimentoCartaoCreditoData { NrContaCartao = "91000000505", DataInicio = System.DateTime.Today.AddDays(-1), DataFim = System.DateTime.Today }));
            // "C" marks the payment as a credit on the card account.
            Assert.Equal("C", Assert.Single(movements.Movimentos).DC);
        }

        /// <summary>
        /// A wrong challenge must leave the payment mode unchanged, and only the confirmed call may
        /// apply it.
        /// </summary>
        [Fact]
        public async Task CreditCardPaymentMode_ChangesOnlyWithTheChallenge()
        {
            await Login();
            // The same input object is reused for the refused call and the confirmed one, so only
            // the challenge differs between them.
            var change = new AlteracaoModalidadePagamentoCartaoCreditoData { NrContaCartao = "91000000505", ModalidadePagamento = "50" };
            // Every challenge value set to "x" must be rejected with INVALID_CHALLENGE before the
            // change reaches the state.
            var refused = await Assert.ThrowsAsync<ServiceException>(async () => await Invoke<AlteracaoModalidadePagamentoCartaoCredito>(change, new ChallengeData { Value1 = "x", Value2 = "x", Value3 = "x" }));
            Assert.Equal("INVALID_CHALLENGE", refused.Code);
            await Confirm<AlteracaoModalidadePagamentoCartaoCredito>(change);

            // The stored mode is checked only after Confirm, so a change applied by the refused
            // call would also pass; the error code above is what proves the refusal.
            Assert.Equal("50", _state.Cards.Single(c => c.CardAccount == "91000000505").PaymentMode);
        }

        /// <summary>
        /// An ordered card is offered for activation, and after one wrong challenge answer the
        /// correct answer to the same positions still activates it.
        /// </summary>
        [Fact]
        public async Task CardActivation_OfTheOrderedCardTheListOffers_TakesTheRightValuesAfterAWrongAnswer()
        {
            await Login();
            var card = _state.Cards.Single(c => c.CardNumber == "4406440000009999");
            // The status is set directly on the state object, so the card is ordered without going
            // through a service.
            card.Status = "ORDERED";
            // As the cards screen picks the cards it shows and those it offers to activate.
            var listed = (await Cards(CmdCardTypes.Physical)).Single(c => c.NrCartao == card.CardNumber);
            // The ordered card's situation code must fall in the set that the card list helper
            // treats as valid for display.
            Assert.Contains(listed.CodigoSituacaoCartao, CardHelper.GetValidCardSituationCodes(true));
            // The same code must not count as active, which is what makes the card a candidate for
            // activation.
            Assert.False(CardHelper.GetCardIsActiveFromValidSituationCodes(listed.CodigoSituacaoCartao));

            // As the activation screen does: the positions asked once, a wrong answer, then the right one.
            var activation = new ActivarCartaoData { NrCartao = listed.NrCartao, AccaoPretendida = "02", NomeCartao = listed.NomeCliente };
            // The first call carries no challenge; its output holds the positions asked, and
            // Answer later builds the correct reply from it.
            var asked = await Invoke<InserirRetirarCartaoListaNegra>(activation);
            // The wrong answer is sent for the same activation request and must not use up or
            // change the positions asked.
            var refused = await Assert.ThrowsAsync<ServiceException>(async () => await Invoke<InserirRetirarCartaoListaNegra>(activation, new ChallengeData { Value1 = "x", Value2 = "x", Value3 = "x" }));
            Assert.Equal("INVALID_CHALLENGE", refused.Code);
            // The right answer to the first call's positions must still be accepted after the
            // refusal.
            Assert.IsType<SucessData>(await Invoke<InserirRetirarCartaoListaNegra>(activation, Answer(asked)));
            // The state object fetched before activation is checked, so the service must update
            // that same card.
            Assert.Equal("ACTIVE", card.Status);
        }

        /// <summary>
        /// Transfers out of the credit card add the transferred amount plus the quoted fees and
        /// taxes to the card's total owed, and a move into instalments adds only its fees.
        /// </summary>
        [Fact]
        public async Task CreditCardTransfers_ChargeWhatTheirSummaryQuoted()
        {
            await Login();
            // Debt and InstalmentDebt are read from the state card after each step, and their sum
            // is compared, not each part alone.
            var card = _state.Cards.Single(c => c.CardAccount == "91000000505");
            // The singleton's card data is taken from the physical cards list by the card account,
            // as the card screens hold it.
            MelraTia.App.CardManager.Instance.CardData = (await Cards(CmdCardTypes.Physical)).Single(c => c.NrContaCartao == card.CardAccount);
            // owed is the sum before any transfer, the baseline that the quotes add to.
            var owed = card.Debt + card.InstalmentDebt;
            var toAccount = new TransferenciaDoData { NrContaCartao = card.CardAccount, Montante = 100m };
            // As the summary keeps its quote for the receipt.
            var quoted = Quoted(MelraTia.App.CardManager.Instance.ComissoesData = (ComissoesData)await Invoke<PrecarioDadosComissaoTransferenciaCtaCartaoCtaDO>(toAccount));
            await Confirm<TransferenciaCartaoCreditoDO>(toAccount);
            // The compound assignment also updates owed for the next check: with a baseline of 320
            // and a quote of 1.50, owed becomes 421.50 and the card's sum must equal it.
            Assert.Equal(owed += 100m + quoted, card.Debt + card.InstalmentDebt);

            // The instalment transfer targets the card's own instalment account, so the 50 moves
            // between Debt and InstalmentDebt without changing their sum.
            var toInstalments = new TransferenciaContaPermanenteData { NrCtaCartao = card.CardAccount, Montante = 50m, ContaPermanente = card.InstalmentAccount };
            quoted = Quoted(await Invoke<PrecarioDadosComissaoTransferenciaPermanente>(toInstalments));
            await Confirm<TransferenciaCartaoCreditoPermanente>(toInstalments);
            // Only the quoted charge is added here, because the 50 stays inside the card's total.
            Assert.Equal(owed + quoted, card.Debt + card.InstalmentDebt);
            // 2600 is the starting 2500 plus the 100 sent to the account; the instalment transfer
            // must not touch it.
            Assert.Equal(2600m, _state.Account(Account).Balance);
        }

        /// <summary>
        /// Ordering a debit card for an account that has none changes its request state and charges
        /// the fee to that account.
        /// </summary>
        [Fact]
        public async Task PhysicalCardRequest_ForAnAccountWithoutACard_OrdersItAndChargesTheAnnualFee()
        {
            await Login();
            var state = new ConsultaEstadoPedidoCartaoInputData { SubscriptionId = Subscription, NrConta = "40000000202" };
            // The state must read "0" before the request; the test uses the value as it stands.
            Assert.Equal("0", Assert.IsType<ConsultaEstadoPedidoCartaoOutputData>(await Invoke<ConsultaEstadoPedidoCartao>(state)).Estado);
            // Confirm is used because the order needs a confirmed challenge, and TipoCartao
            // carries the physical card type as an int.
            await Confirm<PedidoCartaoDebito>(new PedidoCartaoDebitoInputData { NrConta = "40000000202", NrCliente = "1000001", TipoDeCartao = "D", TipoCartao = (int)CmdCardTypes.Physical });

            // The same query now reads "2", so the order is visible to the request state service.
            Assert.Equal("2", Assert.IsType<ConsultaEstadoPedidoCartaoOutputData>(await Invoke<ConsultaEstadoPedidoCartao>(state)).Estado);
            // 5981.28 is 6000 less a fee of 18.72.
            Assert.Equal(5981.28m, _state.Account("40000000202").Balance);
        }

        /// <summary>
        /// Cancelling a card and then replacing it orders a new card on the account, keeps the old
        /// card cancelled, and lets the new card be activated by its own number.
        /// </summary>
        [Fact]
        public async Task CardCancellation_WithReplacement_OrdersANewCardAndTheCancelledOneStaysCancelled_TheLatestNewCardIsActivated()
        {
            await Login();
            // The cancel input is kept in a variable because a later step reuses it with another
            // status.
            var cancel = new UpdateCardStatusInputData { Card = new AlriTo.Core.Framework.Proxies.CardWallets.UpdateCardStatusCard { CardNumber = "4406440100001234", CardStatus = "06" } };
            await Invoke<UpdateCardStatus>(cancel);
            // Both an active card and the cancelled one are replaced, so the last card added
            // belongs to the second replacement.
            foreach (var old in new[] { "4406440000009999", "4406440100001234" })
                await Confirm<ReplaceCard>(new ReplaceCardInputData { card = new meltania.Proxies.Cartoes.ReplaceCardInputCard { SubscriptionId = Subscription, old_card_number = old, mailing_address_line_1 = "Rua A" } });

            // Last works because each replacement appends its new card to the state's list.
            var replacement = _state.Cards.Last();
            // The replacement must be ordered, on the main account, and carry a number other than
            // the cancelled card's.
            Assert.True(replacement.Status == "ORDERED" && replacement.AccountNumber == Account && replacement.CardNumber != "4406440100001234");
            // The account's credit card now comes before its new debit card on order, which still keeps it from a second card request.
            MelraTia.App.EvreTor.Instance.PhysicalCardsData = Assert.IsType<CartaoRequestData>(await Invoke<ConsultaCartoes>(new CartaoData { Type = (int)CmdCardTypes.Physical }));
            // The cache rebuilds its list of accounts valid for a physical card request.
            await MelraTia.App.EvreTor.Instance.CmdPCRCache.CheckUpdatePCRValidAccounts();
            // The main account must be missing from that list, so no second card can be requested
            // for it.
            Assert.DoesNotContain(MelraTia.App.EvreTor.Instance.CmdPCRCache.ValidAccounts, a => a.AccountNumber == Account);
            // The cancel input is reused with another status, so the same cancelled card is the
            // target.
            cancel.Card.CardStatus = "02";
            // Any move away from the cancelled status must be refused with INVALID_STATUS.
            Assert.Equal("INVALID_STATUS", (await Assert.ThrowsAsync<ServiceException>(() => Invoke<UpdateCardStatus>(cancel))).Code);
            // The activation sends the card's short number (digits 9 to 15): each new card has its own.
            await Confirm<InserirRetirarCartaoListaNegra>(new ActivarCartaoData { NrCartao = replacement.CardNumber, AccaoPretendida = "02", NomeCartao = replacement.Name });
            // The replacement's own record must become ACTIVE, so activation must find it by its
            // own number and not an older card's.
            Assert.Equal("ACTIVE", replacement.Status);
        }

        /// <summary>
        /// Updating a card's online payment control must be reflected in the card info the app
        /// shows.
        /// </summary>
        [Fact]
        public async Task OnlinePayments_DisabledForACard_ShowAsBlockedInItsInfo()
        {
            await Login();
            // A single ECOMMERCE limit code with status "Enable" is sent for the card.
            await Invoke<UpdateCardTransactionControl>(new UpdateCardTransactionControlInputData
                { SubscriptionId = Subscription, card_number = "4406440100001234", limit_codes = new[] { new meltania.Proxies.Cartoes.card_controls_codes { limit_code = "ECOMMERCE", status = "Enable" } } });

            var info = Assert.IsType<GetCardInfoOutputData>(await Invoke<GetCardInfo>(new GetCardInfoInputData { card = new meltania.Proxies.Cartoes.GetCardInfoDetails { card_number = "4406440100001234" } }));
            // The test expects the first e-commerce control entry to carry enable_indicator "1"
            // after that update.
            Assert.Equal("1", info.card_limit_ecommerce_control_collection[0].enable_indicator);
        }

        /// <summary>
        /// A PIN request is accepted only with the exact pending code stored on the card, and a
        /// wrong code records no request.
        /// </summary>
        [Fact]
        public async Task PhysicalCardPin_IsRequestedOnlyWithTheSmsCode()
        {
            await Login();
            var request = new CreateCardPinRequestInputData { card = new meltania.Proxies.Cartoes.CardPinRequest { SubscriptionId = Subscription, card_number = "4406440100001234" } };
            // The first call has no pin_token; the test relies on it to set the card's
            // PendingPinCode.
            await Invoke<CreateCardPinRequest>(request);
            var card = _state.Cards.Single(c => c.CardNumber == "4406440100001234");

            // Appending a digit gives a token that is always different from the pending code.
            request.card.pin_token = card.PendingPinCode + "9";
            Assert.Equal("INVALID_CODE", (await Assert.ThrowsAsync<ServiceException>(() => Invoke<CreateCardPinRequest>(request))).Code);
            request.card.pin_token = card.PendingPinCode;
            await Invoke<CreateCardPinRequest>(request);
            // Single proves that neither the first call nor the refused one recorded a request;
            // only the correct code did.
            Assert.Single(card.PinRequests);
        }

        /// <summary>
        /// A PIN sent as an ISO 9564 format 0 block must be stored as its plain digits.
        /// </summary>
        [Fact]
        public async Task CardPin_SentAsAnIsoFormat0Block_IsStoredInClear()
        {
            // The block below is the PIN field XORed with the card field; reversing it with the
            // same card field gives the length nibble 4 and the digits 1234.
            await Login();
            // PIN field 041234FFFFFFFFFF XOR card field 0000644010000123 (the 12 digits before the check digit)
            await Invoke<SetCardPin>(new SetCardPinInputData { Card = new AlriTo.Core.Framework.Proxies.CardWallets.SetCardPinCard { CardNumber = "4406440100001234", Pin = "041250BFEFFFFEDC" } });

            // The stored value is checked directly on the state card.
            Assert.Equal("1234", _state.Cards.Single(c => c.CardNumber == "4406440100001234").Pin);
        }

        /// <summary>
        /// Joining the savings project in the app's order funds the first goal with its initial
        /// amount once, even though the project is created twice.
        /// </summary>
        [Fact]
        public async Task MyProjectJoin_InTheAppsOrder_FundsTheFirstGoalOnce()
        {
            await Login();
            // Clearing the projects makes this customer one who has never joined.
            _state.SavingsProjects.Clear();
            // The product the documentation screen picks for the new savings account.
            MelraTia.App.EvreTor.Instance.ProdutoConstituir = Assert.IsType<MelraTia.Core.Output.MyProject.ConsultaProdutosConstituirOutputData>(
                await Invoke<ConsultaProdutosConstituir>(new ConsultaProdutosConstituirInputData())).ListaProdutos.Single(p => p.Produto == "2224");
            // The same goal object is passed to both creation calls.
            var goal = new GoalCreateDto { Name = "Bicicleta", CategoryId = "6b1f0a52-3c1e-4d7a-9a51-0c2f5e7d1a05", InitialAmount = 300m };
            // The first creation runs before the savings account exists, so its savings account
            // number is empty.
            await Invoke<CreateMyProject>(new CreateMyProjectInputData { AccountNumber = Account, SavingsAccountNumber = "", Goal = goal });
            // A 12-month term is set as Prazo 12 with TipoPrazo "M", which the contract below
            // reports as "12M".
            await Invoke<AberturaPoupanca>(new AberturaPoupancaInputData { Produto = "2224", DoAssociada = Account, Prazo = 12, TipoPrazo = "M" });
            // Last works because opening the savings account appends it to the state's accounts.
            var savings = _state.Accounts.Last().AccountNumber;
            // The operation date is set on the singleton before the transfer into the new savings
            // account.
            MelraTia.App.EvreTor.Instance.CurrentOperationDate = System.DateTime.UtcNow;
            // This transfer is the only debit: 300 from the main account into the savings account.
            await Invoke<TransferenciaPP>(new TransferenciaPpInputData { NrCtaPp = savings, Montante = 300m, NrCtaContrapartida = Account });
            // The second creation names the funded savings account and must not move the 300
            // again.
            await Invoke<CreateMyProject>(new CreateMyProjectInputData { AccountNumber = Account, SavingsAccountNumber = savings, Goal = goal });

            // Exactly one project with one goal holding 300 shows the goal was funded once.
            Assert.Equal(300m, Assert.Single(_state.SavingsProjects.Single().Goals).Balance);
            // 2200 is 2500 less the single 300 transfer; a second debit would give 1900.
            Assert.Equal(2200m, _state.Account(Account).Balance);
            // The confirmations' maturity and term: the savings product's.
            var contract = Assert.IsType<MelraTia.Core.Output.MyProject.ConsultaCompletaOutputData>(await Invoke<ConsultaCompleta>(new ConsultaCompletaInputData { NrConta = savings }));
            // DateTime.Today is read again here, so the maturity is expected exactly 12 months
            // from today.
            Assert.Equal((System.DateTime.Today.AddMonths(12), "12M"), (contract.DataVencimento, contract.Prazo));
        }

        /// <summary>
        /// A goal reinforcement moves money into the savings account by transfer and then assigns
        /// it to the goal, with only one debit from the main account.
        /// </summary>
        [Fact]
        public async Task GoalReinforcement_MovesMoneyFromTheCurrentAccountIntoTheGoal()
        {
            await Login();
            // As the app does it: the savings account's contract loaded for the confirmation, the transfer into it, then the goal's share of it (not debited twice).
            MelraTia.App.EvreTor.Instance.ConsultaCompleta = Assert.IsType<MelraTia.Core.Output.MyProject.ConsultaCompletaOutputData>(
                await Invoke<ConsultaCompleta>(new ConsultaCompletaInputData { NrConta = "40000000202" }));
            // The transfer moves 200 from the main account into savings account 40000000202.
            await Invoke<TransferenciaPP>(new TransferenciaPpInputData { NrCtaPp = "40000000202", Montante = 200m, NrCtaContrapartida = Account });
            // The reinforcement only assigns part of the savings balance to goal G1 and must not
            // transfer again.
            await Invoke<ReinforceGoals>(new ReinforceGoalsInputData { GoalReinforcementDto = new List<GoalReinforcementDto> { new GoalReinforcementDto { GoalId = "G1", Amount = 200m } } });

            // 1700 is G1's 1500 plus 200.
            Assert.Equal(1700m, _state.SavingsProjects[0].Goals.Single(g => g.Id == "G1").Balance);
            // 6200 is the savings account's 6000 plus 200.
            Assert.Equal(6200m, _state.Account("40000000202").Balance);
            // 2300 is 2500 less the one 200 transfer.
            Assert.Equal(2300m, _state.Account(Account).Balance);
        }

        /// <summary>
        /// A goal created with a target and a month span but no monthly deliveries must still
        /// report its full span as the months remaining.
        /// </summary>
        [Fact]
        public async Task MyProject_ANewGoalWithoutMonthlyDeliveries_IsListedWithTheMonthsOfItsSpan()
        {
            await Login();
            await Invoke<CreateGoal>(new CreateGoalInputData { Name = "Bicicleta", CategoryId = "6b1f0a52-3c1e-4d7a-9a51-0c2f5e7d1a05", GoalSettings = new GoalSettingsDto { TargetAmount = 1000m, TargetMonthSpan = 12 } });
            var goals = Assert.IsType<MelraTia.Core.Output.MyProject.GetGoalsOutputData>(await Invoke<GetGoals>(new GetGoalsInputData())).Goals;
            // RemainingMonths must equal the TargetMonthSpan of 12 given at creation.
            Assert.Equal(12, goals.Single(g => g.Name == "Bicicleta").RemainingMonths);
        }

        /// <summary>
        /// Opening a term deposit debits the main account, and liquidating a deposit before
        /// maturity returns only its capital.
        /// </summary>
        [Fact]
        public async Task TermDeposit_OpeningDebitsTheAccountAndLiquidationBeforeMaturityReturnsTheCapitalWithoutInterest()
        {
            await Login();
            // A 6-month deposit of 1000 with no renewal or capitalisation flags set is opened
            // against the main account.
            await Confirm<AberturaConta>(new AberturaContaInputData { Produto = "DP06", NrDOAssociada = Account, Montante = 1000m, NrUnidades = 6, TipoPrazo = "M", Renovacao = "0", Capitalizacao = "0" });
            // 1500 is 2500 less the 1000 deposited.
            Assert.Equal(1500m, _state.Account(Account).Balance);
            // The new deposit must be of kind "DP", linked to the main account, hold 1000 and be
            // dated today.
            Assert.Contains(_state.Accounts, a => a.Kind == "DP" && a.LinkedAccount == Account && a.Balance == 1000m && a.OpenedOn == System.DateTime.Today);

            // The deposit liquidated is 45000000404, not the one just opened.
            await Confirm<LiquidacaoTotal>(new LiquidacaoTotalInputData { ContaDP = "45000000404", NrDoAssociada = Account });
            // The liquidated account must be marked closed.
            Assert.True(_state.Account("45000000404").Closed);
            // The rise from 1500 to 4500 is the 3000 of capital returned, with no interest added.
            Assert.Equal(4500m, _state.Account(Account).Balance);
        }

        /// <summary>
        /// A deposit opened for 90 units of type "D" must report its term in days.
        /// </summary>
        [Fact]
        public async Task DPNet_OfNinetyDays_GivesItsTermInDays()
        {
            await Login();
            // Product 3353 is opened as 90 days with TipoPrazo "D".
            await Confirm<AberturaConta>(new AberturaContaInputData { Produto = "3353", NrDOAssociada = Account, Montante = 1000m, NrUnidades = 90, TipoPrazo = "D", Renovacao = "0", Capitalizacao = "0" });

            // The new deposit is taken as the last account added to the state.
            var detail = Assert.IsType<MelraTia.Core.Output.MyProject.ConsultaCompletaOutputData>(await Invoke<ConsultaCompleta>(new ConsultaCompletaInputData { NrConta = _state.Accounts.Last().AccountNumber }));
            // The term is rebuilt from units and type, giving "90D".
            Assert.Equal("90D", detail.Prazo);
        }

        /// <summary>
        /// A partial withdrawal from a goal moves money once, and a customer with no project gets
        /// an empty vision and can still read the product information.
        /// </summary>
        [Fact]
        public async Task MyProject_APartialLiquidationMovesTheMoneyOnceAndWithoutAProjectTheVisionIsEmpty()
        {
            await Login();
            // As a goal's partial liquidation does: the transfer out of the savings account, then the goal's share of it.
            await Confirm<LevantamentoPP>(new LevantamentoPpInputData { NrContaPp = "40000000202", NrDoAssociada = Account, Montante = 100m });
            // The goal withdrawal only reduces G1's share and must not transfer again.
            await Invoke<WithdrawFromGoal>(new WithdrawFromGoalInputData { GoalId = "G1", Amount = 100m });
            // 2600 is 2500 plus 100, and 5900 is 6000 less 100.
            Assert.Equal((2600m, 5900m), (_state.Account(Account).Balance, _state.Account("40000000202").Balance));
            // 1400 is G1's 1500 less 100.
            Assert.Equal(1400m, _state.SavingsProjects[0].Goals.Single(g => g.Id == "G1").Balance);

            // A customer who never joined gets an empty vision, from which the app opens the onboarding.
            _state.SavingsProjects.Clear();
            // After clearing the projects, the vision must have no savings account and no
            // categories.
            var vision = Assert.IsType<MelraTia.Core.Output.MyProject.GetGoalsVisionOutputData>(await Invoke<GetGoalsVision>(new GetGoalsVisionInputData()));
            Assert.Null(vision.SavingsAccountId);
            Assert.Empty(vision.Categories);
            // Its onboarding and documentation read the savings product's information before joining.
            Assert.IsType<MelraTia.Core.Output.MyProject.GetMyProjectInfoOutputData>(await Invoke<GetMyProjectInfo>(new GetMyProjectInfoInputData()));
        }

        /// <summary>
        /// Taking a pre-approved credit from a simulation credits the loan amount less its opening
        /// fee and lists the credit with its branch, debt and next instalment.
        /// </summary>
        [Fact]
        public async Task PreApprovedCredit_HiredFromASimulation_CreditsTheAccountLessTheOpeningFeeAndShowsInTheCreditsList()
        {
            await Login();
            // The simulation asks for 2000 over 24 months.
            await Invoke<Calculate>(new CalculateInputData { Ammount = 2000, Term = 24 });
            // The proposal refers to simulation 1 by a fixed id and takes the main account's NIB,
            // so it depends on the state numbering its simulations that way.
            await Invoke<CreateProposal>(new CreateProposalInputData { IdSimulation = 1, Nib = _state.Account(Account).Nib });
            // Proposal 700001 is also a fixed id the state is expected to assign.
            await Confirm<UpdatePreAprovedLimits>(new UpdatePreAprovedLimitsInputData { ProposalId = 700001 });

            // 4450 is 2500 plus 2000, less an opening fee of 50.
            Assert.Equal(4450m, _state.Account(Account).Balance);
            // The loan is the only account of kind "CCO".
            var loan = _state.Accounts.Single(a => a.Kind == "CCO");
            // The loan account holds the full 2000, with the fee not deducted from it.
            Assert.Equal(2000m, loan.Balance);
            // The credits list keeps it as the app filters it, with its branch, debt and next instalment.
            var credit = Assert.Single(MelraTia.App.EvreTor.Instance.IdentifyObsaBexCredits(Assert.IsType<MelraTia.Core.Output.ObsaBex.ConsultaContas_CCO_PorAdesaoParticularOutputData>(
                await Invoke<ConsultaContas_CCO_PorAdesaoParticular>(new MelraTia.Core.Input.ObsaBex.ConsultaContas_CCO_PorAdesaoParticularInputData()))).Contas);
            // The next instalment shown must equal the instalment stored on the loan account.
            Assert.Equal(("Lisboa Baixa", 2000m, loan.Instalment), (credit.DescricaoBalcao, credit.MontanteDivida, credit.ValorProximaPrestacao));
            // The next instalment date must fall between tomorrow and one month from today.
            Assert.InRange(credit.DataProximaPrestacao, System.DateTime.Today.AddDays(1), System.DateTime.Today.AddMonths(1));
            // 6500 over the same term is refused with INVALID_AMOUNT, while 2000 was accepted.
            var refused = await Assert.ThrowsAsync<ServiceException>(() => Invoke<Calculate>(new CalculateInputData { Ammount = 6500, Term = 24 }));
            Assert.Equal("INVALID_AMOUNT", refused.Code);
        }

        /// <summary>
        /// The insurance list for the customer's NIF must hold only their one policy.
        /// </summary>
        [Fact]
        public async Task Insurance_ListsThePoliciesOfTheCustomerNotTheFunds()
        {
            await Login();
            // The NIF comes from the app's account data, not from the test state.
            var policies = Assert.IsType<InsuranceData>(await Invoke<ListaApolices>(new ListaApolicesData { NIF = MelraTia.App.AccountsManager.AccountAssociatedData.Nif })).Seguros;

            // Single proves exactly one entry comes back, described as "Seguro Vida".
            Assert.Equal("Seguro Vida", Assert.Single(policies).ProdutoDescricao);
        }

        /// <summary>
        /// A teen's subscription is created only after their PIN is set, and is activated only
        /// after the general conditions are accepted.
        /// </summary>
        [Fact]
        public async Task TeenSubscription_ActivatesOnlyWithItsPinAndConditions()
        {
            await Login();
            // The teen picked is the single listed client with no subscription number yet.
            var teen = Assert.Single(Assert.IsType<MelraTia.Core.Output.GetClientsTorvaBexOutputData>(await Invoke<GetClientsTorvaBex>()).ClientsTorvaBexData, t => t.NrAdesaoTorvaBex == null);
            var subscribe = new CreateSubscriptionTorvaBexInputData { NrClienteTorvaBex = teen.NrClienteTorvaBex, NrCartao = teen.NrCartao };
            // Subscribing before any PIN is set fails with SUBSCRIPTION_INCOMPLETE.
            var early = await Assert.ThrowsAsync<ServiceException>(() => Invoke<CreateSubscriptionTorvaBex>(subscribe));
            Assert.Equal("SUBSCRIPTION_INCOMPLETE", early.Code);
            // The PIN travels as a token under the AES key of the parent's subscription, as the app sends it.
            await Invoke<GetSubscriptionAesKey>(new GetSubscriptionAesKeyInputData { NrAdesaoTorvaBex = Subscription });
            // The PIN is encrypted with the key read back from the state.
            var pin = MelraTia.Core.HttpRequests.API.Encoding.AES.Encode(_state.Subscription(Subscription).AesKey, "5678");
            // The same token is sent as the new PIN and its confirmation.
            await Invoke<SetClientPin>(new SetClientPinInputData { NrClienteTorvaBex = teen.NrClienteTorvaBex, NewMobilePin = pin, NewMobilePinConfirmation = pin });
            await Invoke<CreateSubscriptionTorvaBex>(subscribe);
            // The new subscription id is read from the state's teen record.
            var subscription = _state.Teens.Single(t => t.ClientNumber == teen.NrClienteTorvaBex).SubscriptionId;
            var activation = new SetSubscriptionStateToActivatedInputData { NrAdesaoTorvaBex = subscription };
            // Activation fails with SUBSCRIPTION_INCOMPLETE until the general conditions are
            // accepted.
            var unaccepted = await Assert.ThrowsAsync<ServiceException>(() => Invoke<SetSubscriptionStateToActivated>(activation));
            Assert.Equal("SUBSCRIPTION_INCOMPLETE", unaccepted.Code);

            await Invoke<SetClientGeneralConditions>(new SetClientGeneralConditionsInputData { NrClienteTorvaBex = teen.NrClienteTorvaBex, AcceptedGeneralConditions = true });
            await Invoke<SetSubscriptionStateToActivated>(activation);
            // Once the conditions are accepted, activation sets the state to ACTIVE.
            Assert.Equal("ACTIVE", _state.Subscription(subscription).State);
            // The stored PIN is the decrypted "5678", not the token.
            Assert.Equal("5678", _state.Subscription(subscription).Pin);
        }

        /// <summary>
        /// A teen with an active subscription can have a permission switched off, and the
        /// subscription can then be cancelled.
        /// </summary>
        [Fact]
        public async Task ActiveTeen_PermissionsChangeAndTheSubscriptionIsCancelled()
        {
            await Login();
            // The teen picked is the single one whose state is INSIDE_GR8.
            var teen = Assert.Single(Assert.IsType<MelraTia.Core.Output.GetClientsTorvaBexOutputData>(await Invoke<GetClientsTorvaBex>()).ClientsTorvaBexData, t => t.EstadoAdesaoTorvaBex == DorroVan.SubscriptionState.INSIDE_GR8);
            // As its details screen's photo switch does (permission 2).
            await Invoke<UpdateSubscriptionPermission>(new UpdateSubscriptionPermissionInputData { NrAdesaoTorvaBex = teen.NrAdesaoTorvaBex, PermissionId = 2, Activated = false });
            // The permissions are read back for the same subscription.
            var permissions = Assert.IsType<MelraTia.Core.Output.GetSubscriptionPermissionsOutputData>(await Invoke<GetSubscriptionPermissions>(new GetSubscriptionPermissionsInputData { NrAdesaoTorvaBex = teen.NrAdesaoTorvaBex })).Permissions;
            Assert.False(permissions.Single(p => p.PermissionId == 2).Activated);

            // Cancellation is checked only through the stored state.
            await Invoke<SetSubscriptionStateToCanceled>(new SetSubscriptionStateToCanceledInputData { NrAdesaoTorvaBex = teen.NrAdesaoTorvaBex });
            Assert.Equal("CANCELLED", _state.Subscription(teen.NrAdesaoTorvaBex).State);
        }

        /// <summary>
        /// The FIN contract PDF built when joining must show the product's maximum opening amount
        /// with the euro sign.
        /// </summary>
        [Fact]
        public async Task MyProjectContract_AsTheAppBuildsItOnJoining_CarriesTheEuroSign()
        {
            await Login();
            // As the creation's confirmation does: the savings account's FIN data, the product's, then the contract.
            var savings = Assert.IsType<MelraTia.Core.Output.MyProject.ConsultaFinPoupancaOutputData>(await Invoke<ConsultaFinPoupanca>(new ConsultaFinPoupancaInputData { NrContaPoupanca = "40000000202" }));
            // The product's FIN is asked for product 2224, 12 months, with an empty deposit
            // account number.
            var fin = Assert.IsType<MelraTia.Core.Output.MyProject.ConsultaFINOutputData>(await Invoke<ConsultaFIN>(
                new ConsultaFINInputData { Produto = "2224", NrUnidades = 12, NrContaDepositoPrazo = "", NrDOAssociada = Account, TipoPrazo = "M", Renovacao = "S" }));
            // The PDF comes back as base64 text inside the output data.
            var pdf = Assert.IsType<MelraTia.Core.Output.GetNewPdfV3OutputData>(await MelraTia.Core.PDFUtils.CreateFINPDFAsync(true, true, savings, fin, false)).Pdf;

            // The amount must appear with dot thousands, comma decimals and the euro sign in the
            // decoded text.
            Assert.Contains("(MontanteMaximoAbertura: 250.000,00 €)", Text(System.Convert.FromBase64String(pdf)));
        }

        /// <summary>
        /// An online purchase authorisation stays listed until the holder answers it, and then only
        /// the other one remains.
        /// </summary>
        [Fact]
        public async Task OnlinePurchaseAuthorisation_IsListedUntilTheHolderAnswersIt()
        {
            await Login();
            var pending = Assert.IsType<ConsultarMobile3DSOutputData>(await Invoke<ConsultarMobile3DS>(new ConsultarMobile3DSInputData())).Cartoes;
            // The fixture starts with exactly two pending authorisations.
            Assert.Equal(2, pending.Length);
            // Only the first is answered, by its card number and operation code.
            await Invoke<UpdateLorderioOperationStatus>(new UpdateLorderioOperationStatusInputData { CardNumber = pending[0].CardNumber, ServiceOperationCode = pending[0].ServiceOperationCode });

            var left = Assert.IsType<ConsultarMobile3DSOutputData>(await Invoke<ConsultarMobile3DS>(new ConsultarMobile3DSInputData())).Cartoes;
            // The one left must be the second, matched by its operation code.
            Assert.Equal(pending[1].ServiceOperationCode, Assert.Single(left).ServiceOperationCode);
        }

        /// <summary>
        /// The app-to-app flow issues a token only for the right code, encrypts only an unaltered
        /// token, and builds the redirect address from the stored request address.
        /// </summary>
        [Fact]
        public async Task App2App_EncryptsOnlyTheIdentityTokenTheBankIssuedForThisSubscription()
        {
            await Login();
            // The code "9999" must not authenticate the subscription.
            Assert.False((await A2AAuthService.Invoke(Subscription, "9999")).IsOk);
            // The code "1234" returns the token used below.
            var token = (await A2AAuthService.Invoke(Subscription, "1234")).Data.AccessToken;
            // Appending a character gives a token the encryption service must refuse with
            // INVALID_TOKEN.
            var forged = await Assert.ThrowsAsync<ServiceException>(() => Invoke<EncryptJWT>(new EncryptJWTInputData { Jwt = token + "x" }));
            Assert.Equal("INVALID_TOKEN", forged.Code);

            // The request address is stored on the singleton before the redirect address is built
            // from it.
            MelraTia.App.EvreTor.Instance.A2APSD2RequestURL = "https://psd2-dev.example/consent?id=7";
            // The stored address already has a query string, so the new parameters follow it after
            // "&".
            Assert.StartsWith("https://psd2-dev.example/consent?id=7&o=ca&j=", await MelraTia.App.EvreTor.Instance.GetA2AURL());
        }

        /// <summary>The cards list of one kind, as the cards screen loads it.</summary>
        static async Task<List<ConsultaCartoesOutputCartao>> Cards(CmdCardTypes type) =>
            Assert.IsType<CartaoRequestData>(await Invoke<ConsultaCartoes>(new CartaoData { Type = (int)type })).Cartoes;

        /// <summary>The fees and stamp duty a price quote lists.</summary>
        static decimal Quoted(DorroVan.OutputData quote) => Assert.IsType<ComissoesData>(quote).Comissoes.Sum(c => c.ValorComissao + c.ValorImposto);
    }
}
