// Stands in for the bank's servers: cards (list, detail, account data, movements, statements, campaign accounts, credit-card
// payment, transfers from the card account, payment mode, black list, replacement, controls, PIN and new-card requests).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace BankServer
{
    static class CardMethods
    {
        /// <summary>The MB entity credit and prepaid cards are paid into, the reference being the card account's last nine digits.</summary>
        public const string CardEntity = "10500";

        /// <summary>The app's situation codes of the cards' states (an ordered card is one of those it lists to activate; a virtual card's active state is 00).</summary>
        static readonly Dictionary<string, string> Situations = new Dictionary<string, string>
            { ["ORDERED"] = "0D", ["ACTIVE"] = "02", ["SUSPENDED"] = "05", ["CANCELLED"] = "06", ["BLOCKED"] = "07", ["REPLACED"] = "09" };

        static readonly Dictionary<string, string> SituationNames = new Dictionary<string, string>
            { ["ORDERED"] = "Encomendado", ["ACTIVE"] = "Activo", ["SUSPENDED"] = "Suspenso", ["CANCELLED"] = "Cancelado", ["BLOCKED"] = "Bloqueado", ["REPLACED"] = "Substituído" };

        /// <summary>A physical card's virtual twin for the wallet: the virtual card on its account (a virtual card is its own).</summary>
        static Card Twin(MethodCall call, Card card) =>
            card.Type == "V" ? card : call.State.Cards.FirstOrDefault(v => v.Type == "V" && v.AccountNumber == card.AccountNumber && v.Status != "CANCELLED");

        public static string SituationCode(Card card) => card.Type == "V" && card.Status == "ACTIVE" ? "00" : Situations.GetValueOrDefault(card.Status, card.Status);

        /// <summary>The state an app's situation code (or a state's own name) stands for.</summary>
        public static string StatusOf(string code) => code == "00" ? "ACTIVE" : Situations.FirstOrDefault(s => s.Value == code).Key ?? code?.ToUpperInvariant();

        public static void Register()
        {
            MethodLayer.Add("CAConsultaCartoes", Access.Session, call => new
            {
                NrCliente = call.Customer.CustomerNumber,
                // The app asks its card kinds (CmdCardTypes): 0 the physical cards, 1 the virtual ones (4 too, after a virtual card's request).
                Cartoes = call.State.Cards.Where(c => c.CustomerNumber == call.Subscription.CustomerNumber && (call.Find("TipoCartao") == null || ((int)call.Find("TipoCartao") is 1 or 4) == (c.Type == "V")))
                    .Select(c => new
                    {
                        NrConta = c.AccountNumber, NrCartao = c.CardNumber, NrContaCartao = c.CardAccount, DesignacaoCartao = c.Name, NomeCliente = call.Customer.Name,
                        CodigoSituacaoCartao = SituationCode(c), SituacaoCartao = SituationNames.GetValueOrDefault(c.Status),
                        EntidadeMB = c.CardAccount == null ? null : CardEntity, ReferenciaMB = Reference(c), DataValidade = c.ValidUntil.ToString("MM/yy"), DataInicio = c.ValidUntil.AddYears(-4).ToString("yyyy-MM-dd"),
                        NrCartaoVirtual = Twin(call, c)?.CardNumber, EstadoCartaoVirtual = Twin(call, c) is Card twin ? SituationCode(twin) : null, PinCartaoVirtualAtribuido = AccountMethods.Flag(Twin(call, c)?.Pin != null),
                        TokenizacaoCartaoVirtualConcluida = AccountMethods.Flag(Twin(call, c)?.WalletTokens.ContainsValue("ACTIVE") == true),
                        TipoCartao = c.Type, IsVirtualCard = c.Type == "V", LimiteCredito = c.Limit, Divida = c.Debt
                    }).ToArray()
            });
            MethodLayer.Add("CAConsultaDetalheContaCartaoCredito", Access.Session, call =>
            {
                var card = CreditCard(call, call.Str("NrContaCartao"));
                var closing = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddDays(-1);
                var due = closing.AddDays(25);
                return new
                {
                    Detalhe = new
                    {
                        NIBLiquidacao = call.State.Account(card.AccountNumber)?.Nib, NrConta = card.AccountNumber,
                        LimiteCreditoContaGlobal = card.Limit, LimiteCreditoContaCartao = card.Limit, LimiteCreditoContaPrestacao = card.Limit,
                        SaldoDividaContaCartao = card.Debt, SaldoDividaContaPrestacaoes = card.InstalmentDebt,
                        SaldoDisponivelContaCartao = Available(card), SaldoDisponivelContaPrestacaoes = Available(card),
                        ModalidadeActualPagamento = card.PaymentMode, PagamentoMinimoObrigatorio = MinimumPayment(card), DataLimitePagamento = due,
                        EntidadeMB = CardEntity, ReferenciaMB = Reference(card), PagamentoAtraso = 0m,
                        DataProximoPagamento = due, ValorProximoPagamento = MinimumPayment(card), DataUltimoFecho = closing
                    }
                };
            });
            MethodLayer.Add("CADadosContaCartao", Access.Session, call =>
            {
                var card = CreditCard(call, call.Str("NrContaCartao"));
                return new
                {
                    Dados = new
                    {
                        ContaDO = card.AccountNumber, ContaPermanente = card.InstalmentAccount, LimiteCreditoContaCartao = card.Limit, LimiteCreditoContaGlobal = card.Limit,
                        LimiteCreditoContaPrestacoes = card.Limit, ModalidadePagamento = card.PaymentMode, SaldoDisponivelContaCartao = Available(card),
                        SaldoDisponivelContaGlobal = Available(card), SaldoDisponivelContaPrestacoes = Available(card), SaldoDividaContaCartao = card.Debt,
                        SaldoDividaContaPrestacoes = card.InstalmentDebt
                    }
                };
            });
            MethodLayer.Add("CAConsultaMovimentosCartao", Access.Session, call =>
            {
                var card = OwnCard(call, call.Str("NrCartao"));
                var (from, to) = (call.Date("DataInicio") ?? DateTime.Today.AddMonths(-1), call.Date("DataFim") ?? DateTime.Today);
                return new
                {
                    NrCartao = card.CardNumber, NrConta = card.AccountNumber, NrCliente = card.CustomerNumber, DataInicio = from, DataFim = to,
                    Movimentos = Between(card, from, to).Select(m => new { DataMovimento = m.Date, DataValor = m.Date, m.DC, Descritivo1 = m.Description, Montante = m.Amount, MontanteOriginal = m.Amount, MoedaOriginal = "EUR" }).ToArray()
                };
            });
            MethodLayer.Add("CAConsultaMovimentosCartaoCredito", Access.Session, call =>
            {
                var card = CreditCard(call, call.Str("NrContaCartao"));
                return new
                {
                    NrContaCartao = card.CardAccount,
                    Movimentos = Between(card, call.Date("DataInicial"), call.Date("DataFim"))
                        .Select(m => new { DataMovimento = m.Date, DataEfectivaMovimento = m.Date, m.DC, LinhaDescritivo1 = m.Description, Montante = m.Amount, MontanteOriginal = m.Amount, MoedaOriginal = "EUR" }).ToArray()
                };
            });
            MethodLayer.Add("CAResumoExtractoContaCartao", Access.Session, call =>
            {
                var card = CreditCard(call, call.Str("NrContaCartao"));
                var month = DateTime.TryParseExact(call.Str("NrExtracto"), "MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var m) ? m : new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                return new
                {
                    ContaCartao = card.CardAccount,
                    ExtractoConta = Between(card, month, month.AddMonths(1).AddDays(-1))
                        .Select(e => new { DataMovimento = e.Date, DataEfectivaMovimento = e.Date, LinhaDescritivo1 = e.Description, Montante = e.Amount, IndicadorDebitoCredito = e.DC }).ToArray()
                };
            });
            MethodLayer.Add("CAConsultaDetalheContasCampanha", Access.Session, call =>
            {
                var card = CreditCard(call, call.Str("NrContaCartao"));
                return new
                {
                    MontanteTotalProximoPagamento = card.Campaigns.Sum(c => Math.Min(c.Instalment, c.Debt)),
                    DetalheContas = card.Campaigns.Select(c => new
                    {
                        DataInicio = c.Start, DataVencimento = c.End, DataProximoPagamento = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1).AddDays(24),
                        NomeCampanha = c.Name, ContaCampanha = c.Account, ValorTotal = c.Total, SaldoDivida = c.Debt, ValorPrestacao = c.Instalment
                    }).ToArray()
                };
            });
            MethodLayer.Add("CAPagamentoCtaCartaoV2", Access.Session, PayCreditCard);
            MethodLayer.Add("JalriRoenciaCtaCartaoCtaDO", Access.Session, CashAdvance);
            MethodLayer.Add("JalriRoenciaDividaCtaCartaoCtaPermanente", Access.Session, call =>
            {
                var card = CreditCard(call, call.Str("ContaCartao"));
                var amount = call.Dec("Montante");
                if (amount <= 0 || amount > card.Debt)
                    throw new BankError("INVALID_AMOUNT", "O montante tem de ser positivo e não superior à dívida do cartão.");
                call.Challenge();
                card.Debt -= amount;
                card.InstalmentDebt += amount;
                Move(card, amount, "C", "TRANSF. PARA CONTA PRESTACOES");
                var receipt = JObject.FromObject(Ledger.Receipt(Ledger.Post(call, null, amount, (0m, 0m), "CARD", "TRANSF. DIVIDA PARA PRESTACOES", toText: card.InstalmentAccount, toName: card.Name)));
                (receipt["NomeTitular"], receipt["ContaCartao"]) = (call.Customer.Name, card.CardAccount);
                return receipt;
            });
            MethodLayer.Add("CAAlteracaoModalidadePagamentoCartaoCredito", Access.Session, call =>
            {
                var card = CreditCard(call, call.Str("NrContaCartao"));
                var mode = call.Str("ModalidadePagamento");
                if (string.IsNullOrWhiteSpace(mode))
                    throw new BankError("INVALID_PAYMENT_MODE", "Indique a modalidade de pagamento.");
                call.Challenge();
                card.PaymentMode = mode.Trim();
                return Ledger.Receipt(Ledger.Post(call, null, 0m, (0m, 0m), "CARD", "ALTERACAO MODALIDADE " + card.PaymentMode, toText: card.CardAccount));
            });
            MethodLayer.Add("CAInserirRetirarCartaoListaNegra", Access.Session, call =>
            {
                // The app sends the card's short number (its seven digits from the ninth).
                var card = call.State.Cards.FirstOrDefault(c => c.CustomerNumber == call.Subscription.CustomerNumber && c.CardNumber.Length >= 15 && c.CardNumber.Substring(8, 7) == call.Str("NrCartao"))
                    ?? OwnCard(call, call.Str("NrCartao"));
                var action = call.Str("AccaoPretendida");
                if (action != "01" && action != "02")
                    throw new BankError("INVALID_ACTION", "Ação pedida desconhecida.");
                call.Challenge();
                card.Status = action == "01" ? "BLOCKED" : "ACTIVE";
                return Ledger.Receipt(Ledger.Post(call, null, 0m, (0m, 0m), "CARD", (action == "01" ? "BLOQUEIO CARTAO " : "ATIVACAO CARTAO ") + card.CardNumber, toText: card.CardNumber));
            });
            MethodLayer.Add("ReplaceCard", Access.Session, call =>
            {
                var request = call.Find("card");
                var old = OwnCard(call, (string)request?["old_card_number"]);
                call.Challenge();
                old.Status = "REPLACED";
                var replacement = new Card
                {
                    CardNumber = NewCardNumber(call.State, old.CardNumber.Substring(0, 6)), CardAccount = old.CardAccount, AccountNumber = old.AccountNumber, CustomerNumber = old.CustomerNumber,
                    Name = old.Name, Type = old.Type, Status = "ORDERED", PaymentMode = old.PaymentMode, InstalmentAccount = old.InstalmentAccount, Limit = old.Limit, Debt = old.Debt, InstalmentDebt = old.InstalmentDebt
                };
                call.State.Cards.Add(replacement);
                return Ledger.Receipt(Ledger.Post(call, null, 0m, (0m, 0m), "CARD", $"SUBSTITUICAO CARTAO {old.CardNumber} -> {replacement.CardNumber}", toText: (string)request?["mailing_address_line_1"]));
            });
            MethodLayer.Add("GetCardInfo", Access.Session, call =>
            {
                var card = OwnCard(call, (string)call.Find("card")?["card_number"]);
                return new
                {
                    call.Subscription.SubscriptionId, card_number = card.CardNumber,
                    // The app reads the first control as the online payments' and its indicator as a block: 0 = payments allowed (S).
                    card_limit_ecommerce_control_collection = new[] { "ECOMMERCE" }.Concat(card.Controls.Keys.Where(k => k != "ECOMMERCE"))
                        .Select(code => new { code, enable_indicator = card.Controls.GetValueOrDefault(code, "S") == "S" ? "0" : "1" }).ToArray()
                };
            });
            MethodLayer.Add("UpdateCardTransactionControl", Access.Session, call =>
            {
                var card = OwnCard(call, call.Str("card_number"));
                foreach (var control in call.Find("limit_codes") ?? new Newtonsoft.Json.Linq.JArray())
                    card.Controls[(string)control["limit_code"]] = (string)control["status"] switch { "Disable" => "S", "Enable" => "N", var status => status };
                return new { call.Subscription.SubscriptionId, card_number = card.CardNumber };
            });
            MethodLayer.Add("CreateCardPinRequest", Access.Session, call =>
            {
                var request = call.Find("card");
                var card = OwnCard(call, (string)request?["card_number"]);
                if (card.Type == "V")
                    throw new BankError("VIRTUAL_CARD", "Um cartão virtual não tem PIN físico.");
                // Asked first without a token: a code goes by SMS; asked again with that code, the PIN is requested.
                var token = (string)request["pin_token"];
                if (string.IsNullOrEmpty(token))
                    card.PendingPinCode = AccountMethods.SendCode(call.Customer.MobilePhone);
                else if (card.PendingPinCode == null || token != card.PendingPinCode)
                    throw new BankError("INVALID_CODE", "O código SMS não está correto.");
                else
                {
                    card.PendingPinCode = null;
                    card.PinRequests.Add(DateTime.Now.ToString("s"));
                }
                return null;
            });
            MethodLayer.Add("GetCardTypes", Access.Session, call => new { CardTypes = call.State.CardResources.Where(c => c.IsEligible).Select(c => new { CardTypeCode = c.Key }).ToArray() });
            MethodLayer.Add("PedidoCartaoDebito", Access.Session, call =>
            {
                var account = call.OwnAccount(call.Str("NrConta"));
                var type = call.State.CardResources.FirstOrDefault(c => c.Key == (call.Str("TipoDeCartao") ?? "D")) ?? throw new BankError("INVALID_CARD_TYPE", "Tipo de cartão inexistente.");
                var fee = (type.CommissionValue, Math.Round(type.CommissionValue * 0.04m, 2));
                if (account.Balance < fee.Item1 + fee.Item2)
                    throw new BankError("INSUFFICIENT_FUNDS", "Saldo insuficiente para a anuidade do cartão.");
                call.Challenge();
                var card = new Card
                {
                    CardNumber = NewCardNumber(call.State, "440644"), AccountNumber = account.AccountNumber, CustomerNumber = account.CustomerNumber,
                    Name = type.Description, Type = "D", Status = "ORDERED"
                };
                call.State.Cards.Add(card);
                var transaction = Ledger.Post(call, account, 0m, fee, "CARD", "ANUIDADE " + type.Description, toText: card.CardNumber);
                return new { ReferenciaPedido = transaction.TransactionId, TipoCartao = type.Key, DescricaoTipoCartao = type.Description, MensagemErro = "" };
            });
            MethodLayer.Add("ConsultaEstadoPedidoCartao", Access.Session, call =>
            {
                // The app's states: 0 no card (a new one may be asked), 1 a cancelled card to replace, 2 a card ordered or in use.
                var account = call.OwnAccount(call.Str("NrConta"));
                var card = call.State.Cards.LastOrDefault(c => c.AccountNumber == account.AccountNumber && c.Type != "V" && c.Status != "REPLACED"
                    && (string.IsNullOrEmpty(call.Str("TipoCartao")) || c.Type == call.Str("TipoCartao")));
                var state = card == null ? "0" : card.Status == "CANCELLED" ? "1" : "2";
                return new { TipoCartao = card?.Type ?? call.Str("TipoCartao"), Estado = state, NrCartao = card?.CardNumber, CodigoSituacaoCartao = card == null ? null : SituationCode(card), NomeCliente = call.Customer.Name };
            });
        }

        public static Card OwnCard(MethodCall call, string number) =>
            call.State.Cards.FirstOrDefault(c => c.CustomerNumber == call.Subscription.CustomerNumber && (c.CardNumber == number || (c.CardAccount != null && c.CardAccount == number)))
            ?? throw new BankError("INVALID_CARD", "Cartão inexistente.");

        static Card CreditCard(MethodCall call, string cardAccount)
        {
            var card = OwnCard(call, cardAccount);
            return card.Type == "C" || card.Type == "P" ? card : throw new BankError("INVALID_CARD", "O cartão não é de crédito nem pré-pago.");
        }

        static decimal Available(Card card) => card.Limit - card.Debt - card.InstalmentDebt;

        /// <summary>The share of the debt the payment mode asks for ("100%", "25%", …).</summary>
        static decimal MinimumPayment(Card card) =>
            Math.Round(card.Debt * (decimal.TryParse(card.PaymentMode.TrimEnd('%'), NumberStyles.Number, CultureInfo.InvariantCulture, out var percent) ? percent / 100 : 1), 2);

        static System.Collections.Generic.IEnumerable<CardMovement> Between(Card card, DateTime? from, DateTime? to) =>
            card.Movements.Where(m => (from == null || m.Date.Date >= from.Value.Date) && (to == null || m.Date.Date <= to.Value.Date)).OrderByDescending(m => m.Date);

        /// <summary>A payment to the cards' entity: its reference names the card account, whose debt it pays (a prepaid card's balance is a negative debt).</summary>
        public static void PaidByReference(BankState state, string entity, string reference, decimal amount)
        {
            var card = entity == CardEntity ? state.Cards.FirstOrDefault(c => c.CardAccount != null && c.CardAccount.EndsWith(reference)) : null;
            if (card == null)
                return;
            card.Debt -= amount;
            Move(card, amount, "C", card.Type == "P" ? "CARREGAMENTO" : "PAGAMENTO POR REFERENCIA");
        }

        static void Move(Card card, decimal amount, string dc, string description) =>
            card.Movements.Add(new CardMovement { Date = DateTime.Now, Amount = amount, DC = dc, Description = description });

        /// <summary>The MB reference a card account is paid into (its last nine digits).</summary>
        static string Reference(Card card) => card.CardAccount?.Substring(card.CardAccount.Length - 9);

        /// <summary>The running number in digits 7 to 15, so each new card has its own short number (digits 9 to 15, which the app sends).</summary>
        static string NewCardNumber(BankState state, string prefix) => prefix + (state.Cards.Count + 1).ToString("000000000") + "0";

        /// <summary>Pays (part of) the card's debt from a current account of the holder.</summary>
        static object PayCreditCard(MethodCall call)
        {
            var card = call.State.Cards.FirstOrDefault(c => c.CustomerNumber == call.Subscription.CustomerNumber && c.Type == "C"
                && (c.CardAccount == call.Str("NrCtaCartao") || c.CardNumber == call.Str("NrCartao"))) ?? throw new BankError("INVALID_CARD", "Cartão de crédito inexistente.");
            var from = call.OwnAccount(call.Str("NrCtaDO"));
            var amount = call.Dec("Montante");
            if (amount > card.Debt)
                throw new BankError("AMOUNT_ABOVE_DEBT", "O montante é superior à dívida do cartão.");
            var fee = Ledger.Fee(call.State, "CARD");
            Ledger.Check(from, amount, fee);
            call.Challenge();
            var transaction = Ledger.Post(call, from, amount, fee, "CARD", "PAG CARTAO " + card.CardNumber.Substring(card.CardNumber.Length - 4), toText: card.CardAccount, toName: card.Name);
            card.Debt -= amount;
            Move(card, amount, "C", "PAGAMENTO RECEBIDO");
            return Ledger.Receipt(transaction);
        }

        /// <summary>Money from the credit card's available balance into its current account: the card's debt grows by it and the fee.</summary>
        static object CashAdvance(MethodCall call)
        {
            var card = CreditCard(call, call.Str("ContaCartao"));
            var amount = call.Dec("Montante");
            var fee = Ledger.Fee(call.State, "CA"); // as its price list quotes it: a transfer to an account of this bank
            if (amount <= 0 || amount + fee.Commission + fee.Tax > Available(card))
                throw new BankError("INSUFFICIENT_CREDIT", "O crédito disponível do cartão não cobre esta transferência.");
            call.Challenge();
            card.Debt += amount + fee.Commission + fee.Tax;
            Move(card, amount + fee.Commission + fee.Tax, "D", "TRANSF. PARA CONTA " + card.AccountNumber);
            var receipt = JObject.FromObject(Ledger.Receipt(Ledger.Post(call, null, amount, fee, "CASH_ADVANCE", "TRANSF. CARTAO CREDITO", call.State.Account(card.AccountNumber), toName: card.Name)));
            (receipt["NomeTitular"], receipt["NrContaDO"]) = (call.Customer.Name, card.AccountNumber);
            return receipt;
        }
    }
}
