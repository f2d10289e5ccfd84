// Stands in for the bank's servers: service payments, state (DUC) payments, social-security payments and mobile top-ups.
using System;
using System.Linq;

namespace BankServer
{
    static class PaymentMethods
    {
        /// <summary>Contribution rate of the social-security payments (worker and employer).</summary>
        const decimal SocialSecurityRate = 0.283m;

        /// <summary>The payment entity of social security.</summary>
        const string SocialSecurityEntity = "20999";

        public static void Register()
        {
            MethodLayer.Add("CAPagamentoServicos", Access.Session, call =>
            {
                var transaction = ServicePayment(call, call.Str("CID"), call.Str("ENTIDAD"), call.Str("REFPAG"), call.Dec("TAMT"), true);
                return new { PmcLogEntryID = long.Parse(transaction.TransactionId), Name = transaction.ToName, name = transaction.ToName, DESCENT = transaction.ToName,
                    ENTIDAD = transaction.Entity, REFPAG = transaction.Reference, TAMT = transaction.Amount, DataOperacao = transaction.Date };
            });
            MethodLayer.Add("CAConsultaDesignacaoEntidade", Access.Session, call =>
            {
                var entity = Entity(call, call.Str("Entidade"));
                return new { Entidade = entity.Entity, Designacao = entity.Name };
            });
            MethodLayer.Add("CAReferenciaDUC", Access.Session, call =>
            {
                call.OwnAccount(call.Str("NrConta"));
                var duc = Duc(call, call.Str("DUC"));
                return new { TipoRecolha = string.IsNullOrEmpty(duc.TaxpayerNif) ? "RV" : "RVN", DataLimite = DateTime.Today.AddDays(30), DescImposto = Sibal(call, duc.SibalCode), Montante = duc.Amount, TipoDUC = duc.SibalCode, TipoImposto = duc.SibalCode };
            });
            MethodLayer.Add("CAPagamentoDUC", Access.Session, call =>
            {
                var duc = Duc(call, call.Str("DUC"));
                if (call.Find("Montante") != null && call.Dec("Montante") != duc.Amount)
                    throw new BankError("INVALID_AMOUNT", "O montante não corresponde ao do DUC.");
                var transaction = Pay(call, call.Str("NrContaDO"), duc.Amount, "DUC", Sibal(call, duc.SibalCode), "DUC", duc.Reference, true);
                duc.Paid = true;
                return Ledger.Receipt(transaction);
            });
            MethodLayer.Add("ObtemDescricoesSibal", Access.Session, call => new
            {
                Detalhe = call.State.SibalDescriptions.Where(d => string.IsNullOrEmpty(call.Str("Codigo")) || d.Key == call.Str("Codigo")).Select(d => new { Codigo = d.Key, Descricao = d.Value }).ToArray()
            });
            MethodLayer.Add("CAConsultaPagamentosSegSocial", Access.Session, call =>
            {
                Insured(call);
                var answer = new Newtonsoft.Json.Linq.JObject(call.Input);
                (answer["amount"], answer["entityId"], answer["codeMsg"]) = (Contribution(call), SocialSecurityEntity, "OK");
                return answer;
            });
            MethodLayer.Add("CAPagamentosSegSocial", Access.Session, call =>
            {
                var insured = Insured(call);
                var amount = Contribution(call);
                if (call.Find("Amount") != null && call.Dec("Amount") != amount)
                    throw new BankError("INVALID_AMOUNT", "O montante não corresponde à contribuição calculada.");
                var period = $"{call.Str("YearPayment")}-{call.Str("MonthPayment")}";
                return Ledger.Receipt(Pay(call, call.Str("Account"), amount, "SS", "SEGURANCA SOCIAL " + insured.Name, SocialSecurityEntity, insured.Niss + " " + period, true));
            });
            MethodLayer.Add("CACarregamentoTelemovelInternet", Access.Session, TopUp);
        }

        static PaymentEntity Entity(MethodCall call, string code) =>
            call.State.PaymentEntities.FirstOrDefault(e => e.Entity == code?.Trim()) ?? throw new BankError("INVALID_ENTITY", "Entidade inexistente.");

        static DucReference Duc(MethodCall call, string reference)
        {
            var duc = call.State.DucReferences.FirstOrDefault(d => d.Reference == reference?.Trim()) ?? throw new BankError("INVALID_DUC", "Referência DUC inexistente.");
            if (duc.Paid)
                throw new BankError("DUC_PAID", "Este DUC já foi pago.");
            return duc;
        }

        static string Sibal(MethodCall call, string code) => call.State.SibalDescriptions.TryGetValue(code ?? "", out var text) ? text : code;

        static InsuredPerson Insured(MethodCall call) =>
            call.State.SocialSecurity.FirstOrDefault(s => s.Niss == (call.Str("SsId") ?? call.Str("ssId"))) ?? throw new BankError("INVALID_NISS", "Número de segurança social inexistente.");

        /// <summary>The remuneration times the rate, for the days or hours paid when not a full month (unit "001" or less).</summary>
        static decimal Contribution(MethodCall call)
        {
            var remuneration = call.Dec("MonthlyRemunerationValue");
            var units = call.Dec("PaymentUnit");
            if (remuneration <= 0)
                throw new BankError("INVALID_AMOUNT", "Indique a remuneração.");
            return Math.Round(remuneration * SocialSecurityRate * (units <= 1 ? 1 : Math.Min(units, 30) / 30), 2);
        }

        public static Transaction ServicePayment(MethodCall call, string account, string entityCode, string reference, decimal amount, bool challenge)
        {
            var entity = Entity(call, entityCode);
            if (string.IsNullOrEmpty(reference) || reference.Trim().Length != 9 || !reference.Trim().All(char.IsDigit))
                throw new BankError("INVALID_REFERENCE", "A referência tem de ter 9 dígitos.");
            return Pay(call, account, amount, "PAYMENT", entity.Name, entity.Entity, reference.Trim(), challenge);
        }

        static Transaction Pay(MethodCall call, string account, decimal amount, string kind, string payee, string entity, string reference, bool challenge)
        {
            var from = call.OwnAccount(account);
            var fee = Ledger.Fee(call.State, kind);
            Ledger.Check(from, amount, fee);
            if (challenge)
                call.Challenge();
            var transaction = Ledger.Post(call, from, amount, fee, kind, $"PAG {payee}", toName: payee, entity: entity, reference: reference);
            CardMethods.PaidByReference(call.State, entity, reference, amount);
            return transaction;
        }

        static object TopUp(MethodCall call)
        {
            var entityId = call.Str("entityId") ?? call.Str("Entidade");
            var mobileOperator = call.State.MobileOperators.FirstOrDefault(o => o.Entity == entityId || o.Entity == call.Str("Entidade") || o.Code == call.Str("Service"))
                ?? throw new BankError("INVALID_OPERATOR", "Operador inexistente.");
            var phone = (call.Str("reference") ?? "").Trim();
            if (phone.Length != 9 || !phone.StartsWith("9") || !phone.All(char.IsDigit))
                throw new BankError("INVALID_PHONE", "Número de telemóvel inválido.");
            var amount = call.Dec("amount");
            if (!mobileOperator.Amounts.Contains(amount))
                throw new BankError("INVALID_AMOUNT", "Montante de carregamento não disponível para este operador.");
            var transaction = Pay(call, call.Str("account"), amount, "PAYMENT", mobileOperator.Name, mobileOperator.Entity, phone, true);
            return new
            {
                PmcLogEntryID = long.Parse(transaction.TransactionId),
                details = new { entity = mobileOperator.Name, entityNif = "500000000", receiptId = transaction.TransactionId, receiptReference = phone }
            };
        }
    }
}
