// Stands in for the bank's servers: term deposits (products, opening, list, statement, reinforcement, total and partial liquidation).
using System;
using System.Linq;

namespace BankServer
{
    static class DepositMethods
    {
        /// <summary>Withholding tax on interest.</summary>
        internal const decimal InterestTax = 0.28m;

        public static void Register()
        {
            MethodLayer.Add("ConsultaProdutosConstituir", Access.Session, call => new
            {
                ListaProdutos = call.State.DepositProducts.Select(p => new
                {
                    Produto = p.Code, DescricaoProduto = p.Description, DescricaoPrazo = p.TermDescription, NrUnidades = p.Units, Taxa = p.Rate, TaxaLiquida = Math.Round(p.Rate * (1 - InterestTax), 3),
                    MinimoAbertura = p.Minimum, MaximoAbertura = p.Maximum, DataVencimento = p.Maturity(DateTime.Today)
                }).ToList()
            });
            MethodLayer.Add("AberturaDPValidaDO", Access.Session, call =>
            {
                Product(call, call.Str("Produto"));
                return new { NrConta = call.OwnAccount(call.Str("NrConta")).AccountNumber };
            });
            MethodLayer.Add("AberturaConta", Access.Session, Open);
            MethodLayer.Add("ConsultaContasCDPorAdesaoParticular", Access.Session, call => new
            {
                Contas = Deposits(call).Select(d => new { Conta = d.AccountNumber, Produto = d.ProductCode, ProdutoDescricao = d.Product, SaldoContabilistico = d.Balance, DataVencimento = d.Maturity ?? default }).ToArray(), MORE = "N"
            });
            MethodLayer.Add("ContasPossiveisLiquidar", Access.Session, call => new
            {
                ListaContas = Deposits(call).Select(d => new { Conta = d.AccountNumber, CapitalMinimoManutencao = d.MinimumBalance }).ToArray()
            });
            MethodLayer.Add("ExtratoAPedido", Access.Session, call =>
            {
                var account = call.OwnAccount(call.Str("NrConta"));
                var (from, to) = (call.Date("DataInicio"), call.Date("DataFim"));
                var max = call.Find("NrMaximoRegistos") is Newtonsoft.Json.Linq.JToken t && (int)t > 0 ? (int)t : int.MaxValue;
                var movements = account.Movements.Where(m => (from == null || m.OperationDate.Date >= from.Value.Date) && (to == null || m.OperationDate.Date <= to.Value.Date))
                    .OrderBy(m => m.OperationDate).Reverse().ToList();
                return new
                {
                    Cliente = new { NrCliente = call.Customer.CustomerNumber, Nome = call.Customer.Name },
                    Movimentos = movements.Take(max).Select(m => new { DataMovimento = m.OperationDate, DataValor = m.ValueDate, Descricao = m.Description, Importancia = m.DC == "0" ? -m.Amount : m.Amount, SaldoAposMovimento = m.BalanceAfterOperation }).ToArray(),
                    MORE = movements.Count > max ? "S" : "N"
                };
            });
            MethodLayer.Add("ReforcoDP", Access.Session, call =>
            {
                var deposit = Deposit(call, call.Str("NrCtaDP"));
                if (!Product(call, deposit.ProductCode).Reinforcement)
                    throw new BankError("NO_REINFORCEMENT", "Este depósito não admite reforços.");
                var from = call.OwnAccount(call.Str("NrCtaContrapartida") ?? deposit.LinkedAccount);
                var amount = call.Dec("Montante");
                Ledger.Check(from, amount, (0m, 0m));
                Ledger.Post(call, from, amount, (0m, 0m), "DP", "REFORCO DEPOSITO " + deposit.AccountNumber, deposit);
                return Details(call, deposit, from);
            });
            MethodLayer.Add("LiquidacaoTotal", Access.Session, call => Liquidate(call, true));
            MethodLayer.Add("LiquidacaoParcial", Access.Session, call => Liquidate(call, false));
        }

        /// <summary>A product by its code; of a product sold in several terms (DP Net), the one of the units asked.</summary>
        internal static DepositProduct Product(MethodCall call, string code) =>
            call.State.DepositProducts.FirstOrDefault(p => p.Code == code && (call.Find("NrUnidades") == null || (int)call.Find("NrUnidades") == p.Units))
            ?? call.State.DepositProducts.FirstOrDefault(p => p.Code == code) ?? throw new BankError("INVALID_PRODUCT", "Produto inexistente.");

        /// <summary>Whether a deposit's term is in days: its product's (DP Net's terms are), else months.</summary>
        internal static bool InDays(BankState state, Account deposit) => state.DepositProducts.Any(p => p.Code == deposit.ProductCode && p.Units == deposit.Units && p.Days);

        static System.Collections.Generic.IEnumerable<Account> Deposits(MethodCall call) =>
            call.State.Accounts.Where(a => a.CustomerNumber == call.Subscription.CustomerNumber && a.Kind == "DP" && !a.Closed);

        static Account Deposit(MethodCall call, string number) =>
            Deposits(call).FirstOrDefault(d => d.AccountNumber == number) ?? throw new BankError("INVALID_ACCOUNT", "Depósito inexistente.");

        static object Open(MethodCall call)
        {
            var product = Product(call, call.Str("Produto"));
            var from = call.OwnAccount(call.Str("NrDOAssociada"));
            var amount = call.Dec("Montante");
            if (amount < product.Minimum || amount > product.Maximum)
                throw new BankError("INVALID_AMOUNT", $"O montante tem de estar entre {product.Minimum:0.00} e {product.Maximum:0.00} EUR.");
            Ledger.Check(from, amount, (0m, 0m));
            call.Challenge();
            var deposit = new Account
            {
                AccountNumber = (45000000000L + (call.State.Accounts.Count + 1) * 101).ToString(), CustomerNumber = from.CustomerNumber, Product = product.Description, Kind = "DP",
                ProductCode = product.Code, BranchCode = from.BranchCode, Rate = product.Rate, Units = product.Units, MinimumBalance = product.MinimumBalance, LinkedAccount = from.AccountNumber,
                OpenedOn = DateTime.Today, Maturity = product.Maturity(DateTime.Today), Renewal = call.Str("Renovacao"), Capitalisation = call.Str("Capitalizacao"), OpenedInApp = true
            };
            call.State.Accounts.Add(deposit);
            var transaction = Ledger.Post(call, from, amount, (0m, 0m), "DP", "CONSTITUICAO DEPOSITO " + deposit.AccountNumber, deposit);
            return new { PmcLogEntryID = long.Parse(transaction.TransactionId), NrContaDepositoPrazo = deposit.AccountNumber, MontanteExtenso = $"{amount:0.00} euros" };
        }

        /// <summary>
        /// Pays the capital (all, or the part asked, keeping the minimum balance) into the linked account with its interest since opening;
        /// before maturity the interest is lost as a penalty; the interest paid bears the withholding tax.
        /// </summary>
        static object Liquidate(MethodCall call, bool total)
        {
            var deposit = Deposit(call, call.Str("ContaDP"));
            var to = call.OwnAccount(call.Str("NrDoAssociada") ?? deposit.LinkedAccount);
            var capital = total ? deposit.Balance : call.Dec("MontanteLiquidacaoParcial");
            if (capital <= 0 || (!total && deposit.Balance - capital < deposit.MinimumBalance))
                throw new BankError("INVALID_AMOUNT", $"A liquidação parcial tem de deixar pelo menos {deposit.MinimumBalance:0.00} EUR no depósito.");
            call.Challenge();
            var days = (decimal)(DateTime.Today - deposit.OpenedOn).TotalDays;
            var gross = Math.Round(capital * deposit.Rate / 100 * days / 365, 2);
            var penalty = deposit.Maturity > DateTime.Today ? gross : 0m;
            var tax = Math.Round((gross - penalty) * InterestTax, 2);
            var net = gross - penalty - tax;
            Ledger.Post(call, deposit, capital, (0m, 0m), "DP", (total ? "LIQUIDACAO TOTAL " : "LIQUIDACAO PARCIAL ") + deposit.AccountNumber, to);
            if (net > 0)
                Ledger.Post(call, null, net, (0m, 0m), "DP", "JUROS DEPOSITO " + deposit.AccountNumber, to);
            deposit.Closed = total;
            var receipt = Newtonsoft.Json.Linq.JObject.FromObject(Details(call, deposit, to));
            (receipt["PmcLogEntryID"], receipt["name"]) = (long.Parse(call.State.Transactions.Last().TransactionId), call.Customer.Name);
            (receipt["JuroBruto"], receipt["JuroLiquido"], receipt["MontantePenalizacao"], receipt["MontanteImposto"]) = (gross, net, penalty, tax);
            return receipt;
        }

        static object Details(MethodCall call, Account deposit, Account current) => new
        {
            SaldoDisponivel = current.Balance, NrCtaDO = current.AccountNumber, NrContaDOAssociada = deposit.LinkedAccount, NomeAbrev = call.Customer.Name, NomeTitular = call.Customer.Name,
            NomeCompleto = call.Customer.Name, LinhaMorada1 = call.Customer.Address.Street, LinhaMorada2 = "", Estado = deposit.Closed ? "LIQUIDADO" : "ACTIVO", Localidade = call.Customer.Address.Locality, CodigoPostal = call.Customer.Address.PostalCode,
            Pais = call.Customer.Address.Country, CodigoProduto = deposit.ProductCode, DescricaoProduto = deposit.Product, DescricaoProdutoExtrato = deposit.Product, TaxaJuro = deposit.Rate,
            DataAbertura = deposit.OpenedOn, DataInicio = deposit.OpenedOn, DataVencimento = deposit.Maturity, PrazoVencimento = deposit.Units + (InDays(call.State, deposit) ? " dias" : " meses"), CodigoRenovacao = deposit.Renewal,
            CodigoCapitalizacao = deposit.Capitalisation, CodIRS_IRC = "28", SaldoContabilistico = deposit.Balance, SaldoContabilisticoFinal = deposit.Balance, MoedaConta = "EUR"
        };
    }
}
