// Stands in for the bank's servers: term deposits (products, FIN sheet, opening, list, detail, statement, total and
// partial liquidation), investment funds and their orders, and the insurance policies.
using System;
using System.Linq;

namespace BankServer
{
    static class DepositMethods
    {
        /// <summary>Withholding tax on interest.</summary>
        const decimal Tax = 0.28m;

        public static void Register()
        {
            MethodLayer.Add("ConsultaProdutosConstituir", Access.Session, call => new
            {
                ListaProdutos = call.State.DepositProducts.Select(p => new
                {
                    Produto = p.Code, DescricaoProduto = p.Name, DescricaoPrazo = $"{p.Units} {(p.TermType == "M" ? "meses" : "dias")}", NrUnidades = p.Units, Taxa = p.Rate,
                    TaxaLiquida = Net(p.Rate), MinimoAbertura = p.Minimum, MaximoAbertura = p.Maximum, DataVencimento = Maturity(p)
                }).ToList()
            });
            MethodLayer.Add("ConsultaFIN", Access.Session, call =>
            {
                var product = Product(call, call.Str("Produto"));
                var linked = call.OwnAccount(call.Str("NrDOAssociada"));
                var rates = new[] { new { Escalao = $"{product.Minimum:0.00}-{product.Maximum:0.00}", TaxaAnualNominalBruta = product.Rate.ToString("0.000"), TaxaAnualNominalLiquida = Net(product.Rate).ToString("0.000") } };
                return new
                {
                    Produto = product.Code, DescritivoProduto = product.Name, NomeCliente = call.Customer.Name, NrCliente = call.Customer.CustomerNumber, NrConta = linked.AccountNumber,
                    Prazo = $"{product.Units} {(product.TermType == "M" ? "meses" : "dias")}", DataInicio = DateTime.Today.ToString("yyyy-MM-dd"), DataVencimento = Maturity(product).ToString("yyyy-MM-dd"),
                    Renovacao = call.Str("Renovacao") ?? "N", MontanteMinimoAbertura = product.Minimum.ToString("0.00"), MontanteMaximoAbertura = product.Maximum.ToString("0.00"),
                    SaldoMinimoManutencao = product.Minimum.ToString("0.00"), TaxaFixa = rates, RetencaoImposto = $"{Tax * 100:0}%", NomeFundoGarantia = "Fundo de Garantia de Depósitos",
                    DataExtenso = DateTime.Today.ToString("d 'de' MMMM 'de' yyyy", new System.Globalization.CultureInfo("pt-PT")), rates[0].Escalao, rates[0].TaxaAnualNominalBruta, rates[0].TaxaAnualNominalLiquida
                };
            });
            MethodLayer.Add("AberturaDPValidaDO", Access.Session, call =>
            {
                var product = Product(call, call.Str("Produto"));
                var account = call.OwnAccount(call.Str("NrConta"));
                if (account.Balance < product.Minimum)
                    throw new BankError("INSUFFICIENT_FUNDS", $"A conta não tem o montante mínimo de abertura ({product.Minimum:0.00} EUR).");
                return new { NrConta = account.AccountNumber };
            });
            MethodLayer.Add("AberturaConta", Access.Session, call =>
            {
                var product = Product(call, call.Str("Produto"));
                var from = call.OwnAccount(call.Str("NrDOAssociada"));
                var amount = call.Dec("Montante");
                if (amount < product.Minimum || amount > product.Maximum)
                    throw new BankError("INVALID_AMOUNT", $"O montante tem de estar entre {product.Minimum:0.00} e {product.Maximum:0.00} EUR.");
                var fee = Ledger.Fee(call.State, "DP");
                Ledger.Check(from, amount, fee);
                call.Challenge();
                var deposit = new TermDeposit
                {
                    Account = new Account { AccountNumber = call.State.NewAccountNumber('6'), CustomerNumber = from.CustomerNumber, Product = product.Name, BranchCode = from.BranchCode, OpenedOn = DateTime.Today, OpenedInApp = true },
                    Product = product.Code, LinkedAccount = from.AccountNumber, Renewal = call.Str("Renovacao"), Capitalisation = call.Str("Capitalizacao"), Rate = product.Rate,
                    MinimumBalance = product.Minimum, Maturity = Maturity(product)
                };
                call.State.Deposits.Add(deposit);
                Ledger.Post(call, from, amount, fee, "DP", "CONSTITUICAO " + product.Name, deposit.Account);
                return new { NrContaDepositoPrazo = deposit.Account.AccountNumber, MontanteExtenso = $"{amount:0.00} euros" };
            });
            MethodLayer.Add("ConsultaContasCDPorAdesaoParticular", Access.Session, call => new
            {
                Contas = OwnDeposits(call).Select(d => new { Conta = d.Account.AccountNumber, Produto = d.Account.Product, SaldoContabilistico = d.Account.Balance }).ToArray(), MORE = "N"
            });
            MethodLayer.Add("ContasPossiveisLiquidar", Access.Session, call => new
            {
                ListaContas = OwnDeposits(call).Where(d => d.Account.Balance > 0).Select(d => new { Conta = d.Account.AccountNumber, CapitalMinimoManutencao = d.MinimumBalance }).ToArray()
            });
            MethodLayer.Add("ConsultaCompleta", Access.Session, Detail);
            MethodLayer.Add("ExtratoAPedido", Access.Session, call =>
            {
                var account = Deposit(call, call.Str("NrConta"))?.Account ?? call.OwnAccount(call.Str("NrConta"));
                var start = call.Date("DataInicio");
                var end = call.Date("DataFim");
                var max = call.Find("NrMaximoRegistos")?.ToObject<int>() is int n && n > 0 ? n : int.MaxValue;
                var movements = account.Movements.Where(m => (start == null || start == default(DateTime) || m.OperationDate.Date >= start.Value.Date) && (end == null || end == default(DateTime) || m.OperationDate.Date <= end.Value.Date))
                    .OrderByDescending(m => m.OperationDate).ToList();
                return new
                {
                    Movimentos = movements.Take(max).Select(m => new { DataMovimento = m.OperationDate, DataValor = m.ValueDate, Descricao = m.Description, Importancia = m.DC == "0" ? -m.Amount : m.Amount, SaldoAposMovimento = m.BalanceAfterOperation }).ToArray(),
                    MORE = movements.Count > max ? "S" : "N"
                };
            });
            MethodLayer.Add("LiquidacaoTotal", Access.Session, call => Liquidate(call, call.Str("ContaDP"), null));
            MethodLayer.Add("LiquidacaoParcial", Access.Session, call => Liquidate(call, call.Str("ContaDP"), call.Dec("MontanteLiquidacaoParcial")));
            foreach (var name in new[] { "CAConsultaFundo", "CAConsultaFundos" })
                MethodLayer.Add(name, Access.Session, call =>
                {
                    var fund = call.State.Funds.FirstOrDefault(f => call.Str("CodigoFundo") == null || f.Code == call.Str("CodigoFundo")) ?? throw new BankError("INVALID_FUND", "Fundo inexistente.");
                    return new
                    {
                        TipoFundo = fund.Type, CodigoFundo = fund.Code, DescritivoFundo = fund.Name, TipoSubscricao = "M", TipoResgate = "M", NrUPSMinimoSubscricao = Math.Ceiling(fund.Minimum / fund.Quote),
                        ValorMinimoSubscricao = fund.Minimum, ValorMinimoSubscricaoSubsequente = fund.Minimum / 5, Cotacao = fund.Quote, DataCotacao = call.Date("DataCotacao") ?? DateTime.Today,
                        CodigoMoeda = fund.Currency, RentabilidadeMediaAnul = fund.Yield, CasasDecimais = 4
                    };
                });
            MethodLayer.Add("CAConsultaIntermediaOrdens", Access.Session, call =>
            {
                var fund = call.State.Funds.FirstOrDefault(f => f.Code == call.Str("Fundo")) ?? throw new BankError("INVALID_FUND", "Fundo inexistente.");
                var value = call.Find("NrUPSSpecified")?.ToObject<bool>() == true ? Math.Round(call.Dec("NrUPS") * fund.Quote, 2) : call.Dec("ValorPatrimonial");
                var subscription = call.Find("TipoOperacao")?.ToObject<int>() == 1;
                if (value <= 0 || (subscription && value < fund.Minimum / 5))
                    throw new BankError("INVALID_AMOUNT", "Montante da ordem inválido.");
                var commission = subscription ? Math.Round(value * 0.005m, 2) : 0m;
                return new { ValorComissao = commission, DataLiquidacao = BusinessDays(DateTime.Today, 3), ValorOperacao = value, ValorEstimadoOperacao = subscription ? value + commission : value - commission };
            });
            MethodLayer.Add("CAListaApolices", Access.Session, call =>
            {
                var customer = call.State.Customers.FirstOrDefault(c => c.Nif == call.Str("NIF")) ?? call.Customer;
                return new
                {
                    ListaApolices = call.State.Products.Where(p => p.CustomerNumber == customer.CustomerNumber && p.Type == "Seguro").Select(p => new
                    {
                        numeroFiscal = customer.Nif, apolice = p.Code, produto = p.PolicyType, produtoDescricao = p.Name, premioTotal = (double)p.Balance, periodicidade = "A",
                        periodicidadeDescricao = "Anual", dataInformacao = DateTime.Today.ToString("yyyy-MM-dd"), metodoPagamentoDescricao = "Débito em conta"
                    }).ToArray()
                };
            });
        }

        public static decimal Net(decimal rate) => Math.Round(rate * (1 - Tax), 3);

        static DateTime Maturity(DepositProduct product) => product.TermType == "M" ? DateTime.Today.AddMonths(product.Units) : DateTime.Today.AddDays(product.Units);

        static DateTime BusinessDays(DateTime from, int days)
        {
            while (days > 0)
                if ((from = from.AddDays(1)).DayOfWeek != DayOfWeek.Saturday && from.DayOfWeek != DayOfWeek.Sunday)
                    days--;
            return from;
        }

        static DepositProduct Product(MethodCall call, string code) =>
            call.State.DepositProducts.FirstOrDefault(p => p.Code == code && !p.Savings) ?? throw new BankError("INVALID_PRODUCT", "Produto inexistente.");

        static System.Collections.Generic.IEnumerable<TermDeposit> OwnDeposits(MethodCall call) => call.State.Deposits.Where(d => d.Account.CustomerNumber == call.Subscription.CustomerNumber);

        static TermDeposit Deposit(MethodCall call, string number) => OwnDeposits(call).FirstOrDefault(d => d.Account.AccountNumber == number);

        /// <summary>A term deposit or a savings account, whichever the number is.</summary>
        static object Detail(MethodCall call)
        {
            var deposit = Deposit(call, call.Str("NrConta"));
            var account = deposit?.Account ?? call.OwnAccount(call.Str("NrConta"));
            var product = deposit == null ? call.State.DepositProducts.FirstOrDefault(p => p.Name == account.Product) : call.State.DepositProducts.First(p => p.Code == deposit.Product);
            var credits = account.Movements.Where(m => m.DC == "1").ToList();
            var debits = account.Movements.Where(m => m.DC == "0").ToList();
            return new
            {
                Produto = product?.Code, DescricaoProduto = account.Product, NrConta = account.AccountNumber, NrCliente = call.Customer.CustomerNumber, Nome = call.Customer.Name,
                Balcao = account.BranchCode, DataAbertura = account.OpenedOn, DataVencimento = deposit?.Maturity ?? account.OpenedOn.AddYears(1), Situacao = "ACTIVA",
                ContaAssociada = deposit?.LinkedAccount, ValorUltimoDeposito = credits.LastOrDefault()?.Amount ?? 0, DataUltimoDeposito = credits.LastOrDefault()?.OperationDate ?? default,
                ValorUltimoLevantamento = debits.LastOrDefault()?.Amount ?? 0, DataUltimoLevantamento = debits.LastOrDefault()?.OperationDate ?? default, SaldoMinimo = deposit?.MinimumBalance ?? 0,
                SaldoMaximo = product?.Maximum ?? 0, Taxa = deposit?.Rate ?? product?.Rate ?? 0, TaxaInicial = product?.Rate ?? 0, CodigoCapitalizacao = deposit?.Capitalisation,
                Prazo = product == null ? null : product.Units + product.TermType, CreditosEfectuados = credits.Sum(m => m.Amount), DebitosEfectuados = debits.Sum(m => m.Amount),
                JurosCalculados = deposit == null ? 0 : Interest(deposit), DepositoMinimo = product?.Minimum ?? 0, DepositoMaximo = product?.Maximum ?? 0
            };
        }

        /// <summary>Gross interest accrued since opening at the deposit's rate (actual/365).</summary>
        static decimal Interest(TermDeposit deposit) =>
            Math.Round(deposit.Account.Balance * deposit.Rate / 100 * (decimal)(DateTime.Today - deposit.Account.OpenedOn).TotalDays / 365, 2);

        /// <summary>
        /// Pays the amount (the whole balance when none is given) back to the associated account. Liquidating before
        /// maturity forfeits the interest; a partial one must leave the minimum balance.
        /// </summary>
        static object Liquidate(MethodCall call, string number, decimal? partial)
        {
            var deposit = Deposit(call, number) ?? throw new BankError("INVALID_ACCOUNT", "Depósito inexistente.");
            var account = deposit.Account;
            var to = call.OwnAccount(call.Str("NrDoAssociada") ?? deposit.LinkedAccount);
            var amount = partial ?? account.Balance;
            if (amount <= 0 || amount > account.Balance || (partial != null && account.Balance - amount < deposit.MinimumBalance))
                throw new BankError("INVALID_AMOUNT", $"O depósito tem de manter {deposit.MinimumBalance:0.00} EUR.");
            call.Challenge();
            var gross = Math.Round(Interest(deposit) * amount / account.Balance, 2);
            var penalty = DateTime.Today < deposit.Maturity ? gross : 0m;
            var tax = Math.Round((gross - penalty) * Tax, 2);
            var net = gross - penalty - tax;
            account.Balance += net;
            Ledger.Post(call, account, amount + net, (0m, 0m), "DP", $"LIQUIDACAO {account.Product} (JUROS {net:0.00})", to);
            if (partial == null)
                call.State.Deposits.Remove(deposit);
            var address = call.Customer.Address;
            return new
            {
                SaldoDisponivel = account.Balance, SaldoContabilistico = account.Balance, NrCtaDO = to.AccountNumber, NomeAbrev = call.Customer.Name, NomeCompleto = call.Customer.Name,
                LinhaMorada1 = address.Street, Localidade = address.Locality, CodigoPostal = address.PostalCode, Pais = address.Country, Estado = partial == null ? "LIQUIDADA" : "ACTIVA",
                CodigoProduto = deposit.Product, TaxaJuro = deposit.Rate, DataAbertura = account.OpenedOn, CodigoRenovacao = deposit.Renewal, CodigoCapitalizacao = deposit.Capitalisation,
                DataVencimento = deposit.Maturity, JuroBruto = gross, JuroLiquido = net, MontantePenalizacao = penalty, MontanteImposto = tax, MoedaConta = "EUR",
                DescricaoProduto = account.Product, DescricaoProdutoExtrato = account.Product
            };
        }
    }
}
