// Stands in for the bank's servers: the customer's cards, their accounts, movements and statements, credit-card
// payments and transfers, payment method, black list, cancellation and replacement, physical-card requests and PINs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace BankServer
{
    static class CardMethods
    {
        /// <summary>The TipoCartao the app asks for virtual cards with; any other value asks for the physical ones.</summary>
        const int VirtualType = 1;

        /// <summary>Situation codes: requested, active, blocked (virtual), cancelled, black-listed, replaced.</summary>
        const string Requested = "01", Active = "02", VirtualActive = "00", VirtualBlocked = "05", Cancelled = "06", BlackListed = "07", Replaced = "09";

        static readonly string[] PaymentMethods = { "100", "50", "25", "10", "5" };

        public static void Register()
        {
            MethodLayer.Add("CAConsultaCartoes", Access.Session, call =>
            {
                var virtualCards = call.Find("TipoCartao")?.ToObject<int>() == VirtualType;
                return new { NrCliente = call.Subscription.CustomerNumber, Cartoes = OwnCards(call).Where(c => c.Virtual == virtualCards).Select(c => Describe(call, c)).ToArray() };
            });
            MethodLayer.Add("CADadosContaCartao", Access.Session, call =>
            {
                var card = CreditCard(call, call.Str("NrContaCartao"));
                return new
                {
                    Dados = new
                    {
                        ContaDO = card.AccountNumber, ContaPermanente = card.InstalmentAccount.AccountNumber, LimiteCreditoContaCartao = card.Limit,
                        LimiteCreditoContaGlobal = card.Limit + card.InstalmentLimit, LimiteCreditoContaPrestacoes = card.InstalmentLimit, ModalidadePagamento = card.PaymentMethod,
                        SaldoDisponivelContaCartao = card.Account.Balance, SaldoDisponivelContaGlobal = card.Account.Balance + card.InstalmentAccount.Balance,
                        SaldoDisponivelContaPrestacoes = card.InstalmentAccount.Balance, SaldoDividaContaCartao = card.Debt, SaldoDividaContaPrestacoes = card.InstalmentOwed
                    }
                };
            });
            MethodLayer.Add("CAConsultaDetalheContaCartaoCredito", Access.Session, CreditCardDetail);
            MethodLayer.Add("CAConsultaDetalheContasCampanha", Access.Session, call =>
            {
                var card = CreditCard(call, call.Str("NrContaCartao"));
                var live = card.Campaigns.Where(c => c.Debt > 0).ToList();
                return new
                {
                    MontanteTotalProximoPagamento = live.Sum(c => Math.Min(c.Instalment, c.Debt)),
                    DetalheContas = live.Select(c => new
                    {
                        DataInicio = c.Start, DataVencimento = c.End, DataProximoPagamento = NextPayment(), NomeCampanha = c.Name, ContaCampanha = c.Account,
                        ValorTotal = c.Total, SaldoDivida = c.Debt, ValorPrestacao = c.Instalment
                    }).ToArray()
                };
            });
            MethodLayer.Add("CAResumoExtractoContaCartao", Access.Session, call =>
            {
                var card = CreditCard(call, call.Str("NrContaCartao"));
                if (!DateTime.TryParseExact(call.Str("NrExtracto"), "MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var month))
                    throw new BankError("INVALID_STATEMENT", "Extrato inexistente.");
                return new
                {
                    ContaCartao = card.Account.AccountNumber,
                    ExtractoConta = card.Movements.Where(m => m.OperationDate.Year == month.Year && m.OperationDate.Month == month.Month).OrderBy(m => m.OperationDate).Select(m => new
                    {
                        DataMovimento = m.OperationDate, DataEfectivaMovimento = m.ValueDate, LinhaDescritivo1 = m.Description, LinhaDescritivo2 = m.Type,
                        LinhaDescritivo3 = m.TransactionId, Montante = m.Amount, IndicadorDebitoCredito = m.DC == "0" ? "D" : "C"
                    }).ToArray()
                };
            });
            MethodLayer.Add("CAConsultaMovimentosCartao", Access.Session, call =>
            {
                var card = OwnCard(call, call.Str("NrCartao"));
                var movements = Between(call.OwnAccount(card.AccountNumber).Movements.Where(m => m.Type == "CMP" || m.Type == "LEV"), call.Date("DataInicio"), call.Date("DataFim"));
                return new
                {
                    NrCartao = card.CardNumber, NrConta = card.AccountNumber, NrCliente = card.CustomerNumber, DataInicio = call.Date("DataInicio"), DataFim = call.Date("DataFim"),
                    Movimentos = movements.Select(m => new
                    {
                        DataMovimento = m.OperationDate, DataValor = m.ValueDate, m.DC, Descritivo1 = m.Description, Descritivo2 = m.Type, Descritivo3 = m.TransactionId,
                        MoedaOriginal = "EUR", Montante = m.Amount, MontanteOriginal = m.Amount
                    }).ToArray()
                };
            });
            MethodLayer.Add("CAConsultaMovimentosCartaoCredito", Access.Session, call =>
            {
                var card = CreditCard(call, call.Str("NrContaCartao") ?? call.Str("NrCartao"));
                return new
                {
                    NrContaCartao = card.Account.AccountNumber,
                    Movimentos = Between(card.Movements, call.Date("DataInicial"), call.Date("DataFim")).Select(m => new
                    {
                        DataMovimento = m.OperationDate, DataEfectivaMovimento = m.ValueDate, m.DC, LinhaDescritivo1 = m.Description, LinhaDescritivo2 = m.Type,
                        LinhaDescritivo3 = m.TransactionId, MoedaOriginal = "EUR", Montante = m.Amount, MontanteOriginal = m.Amount
                    }).ToArray()
                };
            });
            MethodLayer.Add("CAPagamentoCtaCartaoV2", Access.Session, call =>
            {
                var card = CreditCard(call, call.Str("NrCtaCartao") ?? call.Str("NrCartao"));
                var amount = call.Dec("Montante");
                if (amount > card.Debt)
                    throw new BankError("INVALID_AMOUNT", "O montante é superior ao valor em dívida do cartão.");
                var from = call.OwnAccount(call.Str("NrCtaDO") ?? card.AccountNumber);
                var fee = Ledger.Fee(call.State, "CA");
                Ledger.Check(from, amount, fee);
                call.Challenge();
                return Ledger.Receipt(Ledger.Post(call, from, amount, fee, "CARD", "PAGAMENTO CARTAO " + card.Name, card.Account, toName: card.Name));
            });
            MethodLayer.Add("JalriRoenciaCtaCartaoCtaDO", Access.Session, call =>
            {
                var card = CreditCard(call, call.Str("ContaCartao"));
                var amount = call.Dec("Montante");
                var fee = Ledger.Fee(call.State, "CARD_DO");
                Ledger.Check(card.Account, amount, fee);
                call.Challenge();
                return Ledger.Receipt(Ledger.Post(call, card.Account, amount, fee, "CARD_DO", "TRF CONTA CARTAO", call.OwnAccount(card.AccountNumber)));
            });
            MethodLayer.Add("JalriRoenciaDividaCtaCartaoCtaPermanente", Access.Session, call =>
            {
                var card = CreditCard(call, call.Str("ContaCartao"));
                var amount = call.Dec("Montante");
                if (amount > card.Debt)
                    throw new BankError("INVALID_AMOUNT", "O montante é superior ao valor em dívida do cartão.");
                var fee = Ledger.Fee(call.State, "CARD_INST");
                Ledger.Check(card.InstalmentAccount, amount, fee);
                call.Challenge();
                return Ledger.Receipt(Ledger.Post(call, card.InstalmentAccount, amount, fee, "CARD_INST", "TRF PARA PRESTACOES", card.Account));
            });
            MethodLayer.Add("CAAlteracaoModalidadePagamentoCartaoCredito", Access.Session, call =>
            {
                var card = CreditCard(call, call.Str("NrContaCartao"));
                var method = call.Str("ModalidadePagamento");
                if (!PaymentMethods.Contains(method))
                    throw new BankError("INVALID_PAYMENT_METHOD", "Modalidade de pagamento inválida.");
                if (method == card.PaymentMethod)
                    throw new BankError("INVALID_PAYMENT_METHOD", "O cartão já tem esta modalidade de pagamento.");
                call.Challenge();
                card.PaymentMethod = method;
                return Ledger.Receipt(Record(call, "CARD_METHOD", "MODALIDADE " + method + "%", card.Account.AccountNumber));
            });
            MethodLayer.Add("CAInserirRetirarCartaoListaNegra", Access.Session, call =>
            {
                var card = OwnCard(call, call.Str("NrCartao"));
                var insert = call.Str("AccaoPretendida") == "01";
                if (insert ? card.Situation == BlackListed : card.Situation != BlackListed && card.Situation != Requested)
                    throw new BankError("INVALID_CARD_STATE", insert ? "O cartão já está na lista negra." : "O cartão já está ativo.");
                call.Challenge();
                card.Situation = insert ? BlackListed : Active;
                return Ledger.Receipt(Record(call, "CARD_STATE", (insert ? "LISTA NEGRA " : "ATIVACAO ") + card.CardNumber, card.AccountNumber));
            });
            MethodLayer.Add("UpdateCardStatus", Access.Session, call =>
            {
                var request = (JObject)call.Find("Card");
                var card = OwnCard(call, (string)request?["CardNumber"]);
                var status = (string)request["CardStatus"];
                var allowed = card.Virtual ? new[] { VirtualActive, VirtualBlocked } : new[] { Cancelled };
                if (!allowed.Contains(status) || Closed(card))
                    throw new BankError("INVALID_CARD_STATE", "Não é possível passar o cartão a este estado.");
                card.Situation = status;
                return new object();
            });
            MethodLayer.Add("ReplaceCard", Access.Session, call =>
            {
                var request = (JObject)call.Find("card");
                var old = OwnCard(call, (string)request?["old_card_number"]);
                if (old.Virtual || old.Situation == Replaced)
                    throw new BankError("INVALID_CARD_STATE", "Este cartão não pode ser substituído.");
                call.Challenge();
                old.Situation = Replaced;
                var card = new Card
                {
                    CardNumber = call.State.NewCardNumber(old.CardNumber.Substring(0, 6)), AccountNumber = old.AccountNumber, CustomerNumber = old.CustomerNumber, Name = old.Name,
                    Type = old.Type, Limit = old.Limit, InstalmentLimit = old.InstalmentLimit, Situation = Requested, HolderName = (string)request["embossed_name"],
                    StartDate = DateTime.Today
                };
                card.TakeOver(old);
                call.State.Cards.Add(card);
                return Ledger.Receipt(Record(call, "CARD_REPLACE", $"SUBSTITUICAO {old.CardNumber} {request["mailing_address_line_1"]} {request["mailing_zip_code"]} {request["mailing_city"]}", card.AccountNumber));
            });
            MethodLayer.Add("PedidoCartaoDebito", Access.Session, call =>
            {
                var account = call.OwnAccount(call.Str("NrConta"));
                var type = call.Str("TipoDeCartao") ?? "D";
                var resource = call.State.CardResources.FirstOrDefault(r => r.Key == type && r.IsEligible) ?? throw new BankError("INVALID_CARD_TYPE", "Tipo de cartão indisponível.");
                var name = call.Str("NomeNoCartao");
                if (string.IsNullOrWhiteSpace(name) || name.Length > 21)
                    throw new BankError("INVALID_NAME", "O nome no cartão tem de ter entre 1 e 21 caracteres.");
                call.Challenge();
                var card = new Card
                {
                    CardNumber = call.State.NewCardNumber("412345"), AccountNumber = account.AccountNumber, CustomerNumber = account.CustomerNumber, Name = resource.Description,
                    Type = "D", Situation = Requested, HolderName = name.ToUpperInvariant(), StartDate = DateTime.Today
                };
                call.State.Cards.Add(card);
                var transaction = Record(call, "CARD_REQUEST", "PEDIDO CARTAO " + card.CardNumber, account.AccountNumber);
                return new { ReferenciaPedido = transaction.TransactionId, TipoCartao = type, DescricaoTipoCartao = resource.Description, MensagemErro = "" };
            });
            MethodLayer.Add("ConsultaEstadoPedidoCartao", Access.Session, call =>
            {
                var card = OwnCards(call).LastOrDefault(c => c.AccountNumber == call.Str("NrConta") && !c.Virtual) ?? throw new BankError("NO_CARD_REQUEST", "Não há pedidos de cartão para esta conta.");
                return new { TipoCartao = card.Type, Estado = card.Situation == Requested ? "PEDIDO" : "EMITIDO", NrCartao = card.CardNumber, CodigoSituacaoCartao = card.Situation, NomeCliente = call.Customer.Name };
            });
            MethodLayer.Add("GetCardTypes", Access.Session, call => new
            {
                CardTypes = call.State.CardResources.Where(r => r.IsEligible && (call.Str("CardType") == null || r.Key == call.Str("CardType"))).Select(r => new { CardTypeCode = r.Key }).ToArray()
            });
            MethodLayer.Add("CreateCardPinRequest", Access.Session, call =>
            {
                var request = (JObject)call.Find("card");
                var card = OwnCard(call, (string)request?["card_number"]);
                if (card.Virtual || card.Situation != Active)
                    throw new BankError("INVALID_CARD_STATE", "Só se pede o PIN de um cartão físico ativo.");
                if (call.State.CardPinRequests.Any(r => r.CardNumber == card.CardNumber && r.Date > DateTime.Now.AddDays(-1)))
                    throw new BankError("PIN_ALREADY_REQUESTED", "O PIN deste cartão já foi pedido hoje.");
                call.State.CardPinRequests.Add(new CardPinRequest { SubscriptionId = call.Subscription.SubscriptionId, CardNumber = card.CardNumber, Token = (string)request["pin_token"], Date = DateTime.Now });
                return new object();
            });
        }

        public static IEnumerable<Card> OwnCards(MethodCall call) => call.State.Cards.Where(c => c.CustomerNumber == call.Subscription.CustomerNumber);

        /// <summary>A card of this customer, by its number or its card account's.</summary>
        public static Card OwnCard(MethodCall call, string number)
        {
            var card = call.State.Card(number?.Trim());
            if (card == null || card.CustomerNumber != call.Subscription.CustomerNumber)
                throw new BankError("INVALID_CARD", "Cartão inexistente.");
            return card;
        }

        static Card CreditCard(MethodCall call, string number)
        {
            var card = OwnCard(call, number);
            if (card.Type == "D")
                throw new BankError("INVALID_CARD", "Este cartão não tem conta cartão.");
            if (Closed(card))
                throw new BankError("INVALID_CARD_STATE", "O cartão está cancelado.");
            return card;
        }

        static bool Closed(Card card) => card.Situation == Cancelled || card.Situation == Replaced;

        static object Describe(MethodCall call, Card card)
        {
            var twin = card.VirtualNumber == null ? null : call.State.Card(card.VirtualNumber);
            var teen = call.State.TeenSubscriptions.LastOrDefault(s => s.CardNumber == card.CardNumber && s.State != "INVALID");
            return new
            {
                NrCartao = card.CardNumber, NrContaCartao = card.Account.AccountNumber, NrConta = card.AccountNumber, NrCartaoVirtual = card.VirtualNumber,
                CodigoSituacaoCartao = card.Situation, SituacaoCartao = card.Situation, NomeCliente = card.HolderName ?? call.Customer.Name, DesignacaoCartao = card.Name,
                DataValidade = card.ExpiryDate.ToString("MM/yy"), DataInicio = card.StartDate.ToString("yyyy-MM-dd"), TipoCartao = card.Type, Produto = card.Type,
                PinCartaoVirtualAtribuido = Flag(twin?.Pin != null), TokenizacaoCartaoVirtualConcluida = Flag(twin?.TokenisationDone == true),
                EstadoCartaoVirtual = twin?.Situation, HasCardWallet = twin?.TokenisationDone == true, EstadoAdesaoTorvaBex = teen?.State
            };
        }

        static object CreditCardDetail(MethodCall call)
        {
            var card = CreditCard(call, call.Str("NrContaCartao"));
            var minimum = Math.Round(card.Debt * decimal.Parse(card.PaymentMethod) / 100, 2);
            return new
            {
                Detalhe = new
                {
                    NIBLiquidacao = call.State.Account(card.AccountNumber)?.Nib, NrConta = card.AccountNumber, LimiteCreditoContaGlobal = card.Limit + card.InstalmentLimit,
                    LimiteCreditoContaCartao = card.Limit, LimiteCreditoContaPrestacao = card.InstalmentLimit, SaldoDividaContaCartao = card.Debt,
                    SaldoDividaContaPrestacaoes = card.InstalmentOwed, SaldoDisponivelContaCartao = card.Account.Balance, SaldoDisponivelContaPrestacaoes = card.InstalmentAccount.Balance,
                    ModalidadeActualPagamento = card.PaymentMethod, PagamentoMinimoObrigatorio = minimum, DataLimitePagamento = NextPayment(), EntidadeMB = card.MbEntity,
                    ReferenciaMB = card.MbReference, PagamentoAtraso = 0m, DataProximoPagamento = NextPayment(), ValorProximoPagamento = minimum,
                    DataUltimoFecho = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddDays(-1)
                }
            };
        }

        /// <summary>Card debts fall due on the 25th.</summary>
        static DateTime NextPayment() => DateTime.Today.Day <= 25 ? new DateTime(DateTime.Today.Year, DateTime.Today.Month, 25) : new DateTime(DateTime.Today.Year, DateTime.Today.Month, 25).AddMonths(1);

        static IEnumerable<Movement> Between(IEnumerable<Movement> movements, DateTime? start, DateTime? end) =>
            movements.Where(m => (start == null || start.Value == default || m.OperationDate.Date >= start.Value.Date) && (end == null || end.Value == default || m.OperationDate.Date <= end.Value.Date))
                .OrderByDescending(m => m.OperationDate);

        /// <summary>Records an operation that moves no money.</summary>
        public static Transaction Record(MethodCall call, string kind, string description, string account)
        {
            var transaction = new Transaction
            {
                TransactionId = (100001 + call.State.Transactions.Count).ToString(), Kind = kind, SubscriptionId = call.Subscription.SubscriptionId, FromAccount = account,
                Description = description, Date = DateTime.Now, WebMethodName = call.Operation, Body = (call.Input ?? call.Body).ToString(Newtonsoft.Json.Formatting.None)
            };
            call.State.Transactions.Add(transaction);
            return transaction;
        }

        public static string Flag(bool value) => value ? "1" : "0";
    }
}
