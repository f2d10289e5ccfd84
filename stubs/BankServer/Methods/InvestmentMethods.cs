// Stands in for the bank's servers: investment funds (list, detail, order estimate) and insurance policies.
using System;
using System.Linq;

namespace BankServer
{
    static class InvestmentMethods
    {
        public static void Register()
        {
            MethodLayer.Add("CAConsultaFundos", Access.Session, call =>
            {
                var funds = call.State.Funds.Select(f => Describe(f, call.Date("DataCotacao"))).ToList();
                var first = Newtonsoft.Json.Linq.JObject.FromObject(funds.First());
                first["Fundos"] = Newtonsoft.Json.Linq.JArray.FromObject(funds);
                return first;
            });
            MethodLayer.Add("CAConsultaFundo", Access.Session, call => Describe(Fund(call, call.Str("CodigoFundo")), call.Date("DataCotacao")));
            MethodLayer.Add("CAConsultaIntermediaOrdens", Access.Session, call =>
            {
                var fund = Fund(call, call.Str("Fundo"));
                var subscription = (int?)call.Find("TipoOperacao") != 2;
                var units = call.Dec("NrUPS");
                var value = units > 0 ? Math.Round(units * fund.Price, 2) : call.Dec("ValorPatrimonial");
                if (value <= 0)
                    throw new BankError("INVALID_AMOUNT", "Indique o número de unidades ou o montante.");
                if (subscription && value < fund.MinimumSubscription)
                    throw new BankError("INVALID_AMOUNT", $"A subscrição mínima é {fund.MinimumSubscription:0.00} EUR.");
                var holding = call.State.Products.FirstOrDefault(p => p.CustomerNumber == call.Subscription.CustomerNumber && p.Code == fund.Code);
                if (!subscription && (holding == null || holding.Balance < value))
                    throw new BankError("INSUFFICIENT_UNITS", "O resgate excede a posição no fundo.");
                var fee = subscription ? Math.Round(value * fund.SubscriptionFee / 100, 2) : 0m;
                return new { ValorComissao = fee, ValorOperacao = value, ValorEstimadoOperacao = subscription ? value + fee : value - fee, DataLiquidacao = BusinessDays(DateTime.Today, 3) };
            });
            MethodLayer.Add("CAListaApolices", Access.Session, call =>
            {
                var customer = call.State.Customers.FirstOrDefault(c => c.Nif == call.Str("NIF")) ?? call.Customer;
                return new
                {
                    ListaApolices = call.State.Products.Where(p => p.CustomerNumber == customer.CustomerNumber && p.PolicyType == "1").Select(p => new
                    {
                        numeroFiscal = customer.Nif, apolice = p.Code, produto = p.Code, produtoDescricao = p.Name, dataInicio = p.StartDate.ToString("yyyy-MM-dd"),
                        dataRenovacao = Renewal(p.StartDate).ToString("yyyy-MM-dd"), periodicidade = p.Periodicity, periodicidadeDescricao = p.Periodicity, premioTotal = (double)p.Premium,
                        capital = p.Balance.ToString("0.00"), objectoSeguro = p.InsuredObject, metodoPagamentoDescricao = "Débito em conta", dataInformacao = DateTime.Today.ToString("yyyy-MM-dd")
                    }).ToArray()
                };
            });
        }

        static Fund Fund(MethodCall call, string code) => call.State.Funds.FirstOrDefault(f => f.Code == code) ?? throw new BankError("INVALID_FUND", "Fundo inexistente.");

        static object Describe(Fund f, DateTime? date) => new
        {
            TipoFundo = f.Type, CodigoFundo = f.Code, DescritivoFundo = f.Name, TipoSubscricao = "VALOR", TipoResgate = "UNIDADES", ValorMinimoSubscricao = f.MinimumSubscription,
            ValorMinimoSubscricaoSubsequente = f.MinimumSubscription / 2, Cotacao = f.Price, DataCotacao = date ?? DateTime.Today, CodigoMoeda = "EUR",
            RentabilidadeMediaAnul = f.AnnualReturn, CasasDecimais = 4
        };

        static DateTime Renewal(DateTime start)
        {
            var next = new DateTime(DateTime.Today.Year, start.Month, Math.Min(start.Day, 28));
            return next > DateTime.Today ? next : next.AddYears(1);
        }

        static DateTime BusinessDays(DateTime from, int days)
        {
            while (days > 0)
            {
                from = from.AddDays(1);
                if (from.DayOfWeek != DayOfWeek.Saturday && from.DayOfWeek != DayOfWeek.Sunday)
                    days--;
            }
            return from;
        }
    }
}
