// Stands in for the bank's servers: holder lookup, price lists, transfers and the operations prepared in other channels.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace BankServer
{
    static class TransferMethods
    {
        public static void Register()
        {
            MethodLayer.Add("CAConsultaNomeTitularContaDeposito", Access.Session, call =>
            {
                var account = call.State.Account(call.Str("NrConta")) ?? call.State.AccountByNib(call.Str("NrConta"))
                    ?? throw new BankError("INVALID_ACCOUNT", "Conta inexistente.");
                return new { customerName = call.State.Customer(account.CustomerNumber).Name };
            });
            MethodLayer.Add("CAConsultaPrecarioTransferenciaSepa", Access.Session, call =>
            {
                var fee = Ledger.Fee(call.State, call.State.AccountByNib(call.Str("IBANDestino")) != null ? "CA" : "SEPA");
                return new { CodigoComissao = call.Str("CodigoComissao") ?? "SEPA", MontanteComissao = fee.Commission, DescricaoExtrato = "Comissão transferência SEPA", ImpostoSelo = fee.Tax };
            });
            MethodLayer.Add("CAConsultaTransferenciaNacional", Access.Session, call =>
            {
                var fee = Ledger.Fee(call.State, "SEPA");
                return new { MontanteComissao = fee.Commission, Comissao = fee.Commission, ImpostoSelo = fee.Tax, BackEnd = "SEPA", Desc = "Transferência", DescricaoComissao = "Comissão transferência" };
            });
            foreach (var (operation, kind) in new[] { ("TransferenciaInterbancaria", "INTERBANK"), ("TransferenciaPermanente", "INTERBANK"), ("TransferenciaCtaCartaoCtaDO", "CA"),
                ("CriarAdiantamento", "PAYMENT"), ("CriarAgendamentoTesouraria", "PAYMENT"), ("CriarAntecipacao", "PAYMENT"), ("PedidoLivroCheques", "CHEQUES") })
                MethodLayer.Add("CAPrecarioDadosComissao" + operation, Access.Session, call => PriceList(call, kind));
            MethodLayer.Add("JalriRoenciaInterbancaria", Access.Session, call =>
                Ledger.Receipt(Transfer(call, "INTERBANK", call.Str("accountNumber"), call.Str("nib"), call.Str("nomeBeneficiario"), call.Dec("amount"), call.Str("description"))));
            MethodLayer.Add("JalriRoenciaSepa", Access.Session, call =>
                Ledger.Receipt(Transfer(call, "SEPA", call.Str("ContaDO"), call.Str("IBANContaBeneficiario"), call.Str("NomeBenificiario"), call.Dec("Montante"), call.Str("InformacaoComplementar"))));
            MethodLayer.Add("JalriRoenciaNacional", Access.Session, call =>
            {
                var payer = call.Input["dadosOrdenante"];
                var payee = call.Input["dadosBeneficiario"];
                var operation = call.Input["dadosOperacao"];
                return Ledger.Receipt(Transfer(call, "SEPA", (string)payer?["ContaOrdenante"], (string)payee?["IBANContaBeneficiario"], (string)payee?["NomeBenificiario"],
                    (decimal?)operation?["Montante"] ?? 0, (string)operation?["InformacaoComplementar"]));
            });
            MethodLayer.Add("CAListPreProcessedOperations", Access.Session, call => new
            {
                List = call.State.PreProcessedOperations.Select((o, index) => new
                {
                    o.ReferenceNumber, PreProcessedOperationId = index + 1, o.SubscriptionId, o.TemplateId, o.FriendlyName, o.IsTemplate, o.CreationDate, o.EndDate,
                    o.ExecutionCount, o.LastExecutionDate, o.DefaultAmount, UseDefaultAmount = o.DefaultAmount > 0, MinAmount = 0.01m, MaxAmount = 100000m,
                    HasMobile = true, HasHomeBanking = true, HasAcceptedConditions = true, TransactionBody = o.TransactionBody.ToString(Newtonsoft.Json.Formatting.None)
                }).Where(o => o.SubscriptionId == call.Subscription.SubscriptionId).ToArray()
            });
            MethodLayer.Add("CAExecutePreAuthenticatedOperation", Access.Session, ExecutePreProcessed);
            MethodLayer.Add("CAGetBeneficiariesHMBonly", Access.Session, call =>
            {
                var type = call.Find("BeneficiaryTypeId");
                var name = type?.Type == JTokenType.Integer ? ((int)type == 0 ? "Account" : "CAAccountNumber") : (string)type;
                return new
                {
                    Beneficiaries = call.State.Beneficiaries.Where(b => b.SubscriptionId == call.Subscription.SubscriptionId && (name == null || b.Type == name)).Select(b => new
                    {
                        BeneficiaryId = b.Id, b.SubscriptionId, BeneficiaryTypeId = b.Type, b.Data, b.CreationDate, LastUpdateDate = b.CreationDate, b.Address, b.Email, b.Phone, BeneficiaryName = b.Name
                    }).ToArray()
                };
            });
            MethodLayer.Add("CAConsultaTransferenciaSepa", Access.Session, call => new
            {
                Transferencias = call.State.Transactions.Where(t => t.SubscriptionId == call.Subscription.SubscriptionId && t.Kind == "SEPA")
                    .Select(t => new { PmcLogEntryID = long.Parse(t.TransactionId), t.Date, ContaDO = t.FromAccount, IBANContaBeneficiario = t.ToAccount, NomeBenificiario = t.ToName, Montante = t.Amount }).ToArray()
            });
        }

        static object PriceList(MethodCall call, string kind)
        {
            var destination = call.Str("ContaDestino");
            var own = destination != null && ((call.State.Account(destination) ?? call.State.AccountByNib(destination)) != null || call.State.Cards.Any(c => c.InstalmentAccount == destination));
            var fee = Ledger.Fee(call.State, own ? "CA" : kind);
            return new
            {
                Comissoes = new[] { new { CodigoComissao = kind, CodigoComissaoCentral = kind, DescritivoComissao = "Comissão " + kind.ToLowerInvariant(), IVA = 0m, ValorComissao = fee.Commission, ValorImposto = fee.Tax, Verba = "4" } }
            };
        }

        /// <summary>To an account of this bank (by NIB/IBAN or number) the money is credited there; to another bank it leaves with the interbank fee.</summary>
        public static Transaction Transfer(MethodCall call, string kind, string fromNumber, string destination, string name, decimal amount, string description, bool challenge = true)
        {
            var from = call.OwnAccount(fromNumber);
            if (string.IsNullOrWhiteSpace(destination))
                throw new BankError("INVALID_DESTINATION", "Indique a conta de destino.");
            var to = call.State.AccountByNib(destination) ?? call.State.Account(destination);
            if (to == from)
                throw new BankError("INVALID_DESTINATION", "A conta de destino é a de origem.");
            var fee = Ledger.Fee(call.State, to != null ? "CA" : kind);
            Ledger.Check(from, amount, fee);
            if (challenge)
                call.Challenge();
            return Ledger.Post(call, from, amount, fee, to != null ? "CA" : kind, description ?? "TRANSFERENCIA", to, destination, name);
        }

        /// <summary>
        /// Runs a prepared transfer or payment with the amount given: the template's body (the app's TransferenciaInterbancariaInput
        /// or PagamentoServicosInput) says where the money goes, and the transaction is recorded under the template's kind.
        /// </summary>
        static object ExecutePreProcessed(MethodCall call)
        {
            var operation = call.State.PreProcessedOperations.FirstOrDefault(o => o.SubscriptionId == call.Subscription.SubscriptionId && o.ReferenceNumber == call.Str("ReferenceNumber"))
                ?? throw new BankError("INVALID_OPERATION", "Operação pré-preparada inexistente.");
            if (operation.EndDate < DateTime.Now)
                throw new BankError("OPERATION_EXPIRED", "A operação pré-preparada expirou.");
            var body = (JObject)operation.TransactionBody.DeepClone();
            var amount = call.Find("Amount") != null ? call.Dec("Amount") : operation.DefaultAmount;
            string Field(string field) => (string)body.GetValue(field, StringComparison.OrdinalIgnoreCase);
            var payment = Field("ENTIDAD") != null;
            body[payment ? "TAMT" : "amount"] = amount;
            var transaction = payment
                ? PaymentMethods.ServicePayment(call, Field("CID"), Field("ENTIDAD"), Field("REFPAG"), amount, false)
                : Transfer(call, "INTERBANK", Field("accountNumber"), Field("nib"), Field("nomeBeneficiario") ?? operation.FriendlyName, amount, Field("description"), false);
            (transaction.WebMethodName, transaction.Body) = (operation.TemplateId, body.ToString(Newtonsoft.Json.Formatting.None));
            operation.ExecutionCount++;
            operation.LastExecutionDate = DateTime.Now;
            return Ledger.Receipt(transaction);
        }
    }
}
