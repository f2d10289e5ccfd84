// Stands in for the bank's servers: pre-approved personal credit (customer context, limit, default values,
// simulation, proposal, hiring), the loans (list, detail, repayment simulation, early total/partial repayment,
// revocation) and their documents.
using System;
using System.Collections.Generic;
using System.Linq;

namespace BankServer
{
    static class CreditMethods
    {
        const decimal AnnualRate = 7.9m, MinimumAmount = 500m, StampDuty = 0.04m, EarlyRepaymentCommission = 0.005m;
        const int MinimumTerm = 6, MaximumTerm = 84, RevocationDays = 14;

        /// <summary>Repayment options of the simulation (Opcao) and the kinds of its elements.</summary>
        const string Total = "1", Partial = "2", Revoke = "4", Capital = "P", Interest = "I", Commission = "COM";

        public static void Register()
        {
            MethodLayer.Add("GetCustomerContext", Access.Session, call =>
            {
                var customer = call.Customer;
                return new
                {
                    ClientNumber = customer.CustomerNumber, ClientName = customer.Name, Sex = customer.Title == "Sra." ? "F" : "M", DateOfBirth = customer.BirthDate, DateOfBirthSpecified = true,
                    customer.Email, HasStrongAuthentication = "S",
                    Accounts = call.State.Accounts.Where(a => a.CustomerNumber == customer.CustomerNumber && !a.Product.Contains("Poupan"))
                        .Select(a => new { a.AccountNumber, Balcao = a.BranchCode, GestorConta = call.State.Branches.FirstOrDefault(b => b.Code == a.BranchCode)?.Name }).ToList()
                };
            });
            MethodLayer.Add("ConsultaLimiteCreditoPreAprovado", Access.Session, call => new
            {
                ListaProdutos = new[] { new { Canal = call.Str("Canal") ?? "MOBILE", MontanteDisponivel = Available(call), MontanteUtilizado = Used(call), CRC = "S" } }.Where(p => Limit(call) > 0).ToList()
            });
            MethodLayer.Add("DefaultValues", Access.Session, call =>
            {
                var available = Available(call);
                return new
                {
                    Rate = (double)AnnualRate, IdadeMinima = 18, IdadeMaxima = 75, CanSimula = available >= MinimumAmount ? 1d : 0d, InstallmentType = "M",
                    DefaultValues = new[]
                    {
                        new { IdRubric = 1, MinValue = (double)MinimumAmount, MaxValue = (double)available, DefaultValue = (double)Math.Min(available, Math.Max(MinimumAmount, Math.Round(available / 2, -2))) },
                        new { IdRubric = 2, MinValue = (double)MinimumTerm, MaxValue = (double)MaximumTerm, DefaultValue = 36d }
                    }.ToList()
                };
            });
            MethodLayer.Add("Calculate", Access.Session, Calculate);
            MethodLayer.Add("ConsultaDadosCRC", Access.Session, call =>
            {
                var customer = call.State.Customers.FirstOrDefault(c => c.Nif == call.Str("Nif")) ?? call.Customer;
                var loans = call.State.Loans.Where(l => l.Account.CustomerNumber == customer.CustomerNumber && l.State == "ACTIVE").ToList();
                return new
                {
                    DataInformacao = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddDays(-1), SectorInstitucional = "PARTICULARES",
                    NumEntParticipantes = loans.Count > 0 ? "1" : "0", NumEntParticipantesCV = "0",
                    Responsabilidades = loans.Select(l => new { MontVencBanca = 0m, MontAbatidoBanca = l.Amount - l.Debt, MontanteEmDivida = l.Debt }).ToList()
                };
            });
            MethodLayer.Add("CreateProposal", Access.Session, call =>
            {
                var simulation = call.State.Simulations.TryGetValue(call.Find("IdSimulation")?.ToObject<long>() ?? 0, out var s) && s.CustomerNumber == call.Subscription.CustomerNumber
                    ? s : throw new BankError("INVALID_SIMULATION", "Simulação inexistente.");
                if (simulation.Amount > Available(call))
                    throw new BankError("LIMIT_EXCEEDED", "O montante é superior ao crédito pré-aprovado disponível.");
                if (call.State.AccountByNib(call.Str("Nib")) is not Account account || account.CustomerNumber != call.Subscription.CustomerNumber)
                    throw new BankError("INVALID_ACCOUNT", "A conta de crédito tem de ser sua.");
                simulation.ProposalId = 900000 + simulation.Id;
                return new { ProposalId = simulation.ProposalId };
            });
            MethodLayer.Add("UpdatePreAprovedLimits", Access.Session, Hire);
            MethodLayer.Add("ConsultaContas_CCO_PorAdesaoParticular", Access.Session, call => new
            {
                Contas = OwnLoans(call).Select(l => new { Conta = l.Account.AccountNumber, Destino = l.Purpose }).ToList(), MORE = "N"
            });
            MethodLayer.Add("ConsultaContaDetalhe_CCO_PorAdesaoParticular", Access.Session, call =>
            {
                var loan = Loan(call, call.Str("NrConta"));
                var opened = loan.Account.OpenedOn;
                return new
                {
                    NrConta = loan.Account.AccountNumber, Classe = "C", Grupo = "CCO", Produto = "CAP", DescricaoProduto = loan.Account.Product, Balcao = loan.Account.BranchCode,
                    LimiteEmprestimo = loan.Amount, DataProximaPrestacao = NextInstalment(loan), ValorProximaPrestacao = Math.Min(loan.Instalment, loan.Debt),
                    NrContaAssociada = loan.LinkedAccount, DataConstituicao = opened, DataVencimento = opened.AddMonths(loan.Term), Prazo = loan.Term + " meses",
                    FrequenciaPagamento = "MENSAL", TaxaJuro = loan.Rate, MontanteDivida = loan.Debt, Destino = loan.Purpose, Familia = "CAP"
                };
            });
            MethodLayer.Add("SimulacaoTrnCredito", Access.Session, call =>
            {
                var loan = Loan(call, call.Str("NrConta"));
                var elements = Elements(loan, call.Str("Opcao"), call.Dec("Montante"));
                return new { TipoPagamento = call.Str("Opcao"), DataTransaccao = DateTime.Now, Montante = elements.Sum(e => e.Valor + e.ValorIS), ListaElementos = elements };
            });
            MethodLayer.Add("PedidoRevogacaoEmprestimo", Access.Session, call =>
            {
                var loan = Revocable(call, call.Str("NrContaEmprestimo"));
                var elements = Elements(loan, Revoke, loan.Debt);
                return new { TipoPagamento = Revoke, DataTransaccao = DateTime.Now, Montante = elements.Sum(e => e.Valor + e.ValorIS), ListaElementos = elements };
            });
            MethodLayer.Add("LiquidacaoAntecipadaEmprestimo", Access.Session, call =>
                Repay(call, Loan(call, call.Str("NrContaEmprestimo")), call.Find("LiquidacaoTotal")?.ToObject<bool>() == true ? Total : Partial));
            MethodLayer.Add("AmortizacaoEmprestimo", Access.Session, call => Repay(call, Loan(call, call.Str("NrContaEmprestimo")), Partial));
            MethodLayer.Add("RevogacaoEmprestimo", Access.Session, call => Repay(call, Revocable(call, call.Str("NrContaEmprestimo")), Revoke));
            MethodLayer.Add("GetDocument", Access.Session, call =>
            {
                var operation = call.Str("OperationNumber");
                var loan = OwnLoans(call).FirstOrDefault(l => l.Account.AccountNumber == operation || l.ProposalId.ToString() == operation);
                var simulation = call.State.Simulations.Values.FirstOrDefault(s => s.CustomerNumber == call.Subscription.CustomerNumber && (s.ProposalId.ToString() == operation || s.Id.ToString() == operation));
                if (loan == null && simulation == null)
                    throw new BankError("INVALID_DOCUMENT", "Documento inexistente.");
                var lines = new List<string> { $"Cliente: {call.Customer.Name} ({call.Customer.CustomerNumber})", $"Documento: {call.Str("DocumentCode")}" };
                lines.AddRange(loan != null
                    ? new[] { $"Empréstimo {loan.Account.AccountNumber}", $"Montante: {loan.Amount:0.00} EUR  Prazo: {loan.Term} meses  TAN: {loan.Rate:0.000}%", $"Prestação: {loan.Instalment:0.00} EUR  Em dívida: {loan.Debt:0.00} EUR" }
                    : new[] { $"Simulação {simulation.Id}", $"Montante: {simulation.Amount:0.00} EUR  Prazo: {simulation.Term} meses  TAN: {simulation.Rate:0.000}%", $"Prestação: {simulation.Instalment:0.00} EUR  MTIC: {simulation.Total:0.00} EUR" });
                return new { FileName = $"{call.Str("DocumentCode") ?? "DOC"}_{operation}.pdf", FileContent = Convert.ToBase64String(Pdf.Build("Crédito Pronto", lines)) };
            });
        }

        static decimal Limit(MethodCall call) => call.State.PreApprovedLimits.TryGetValue(call.Subscription.CustomerNumber, out var limit) ? limit : 0m;

        static decimal Used(MethodCall call) => OwnLoans(call).Where(l => l.State == "ACTIVE").Sum(l => l.Amount);

        static decimal Available(MethodCall call) => Math.Max(0, Limit(call) - Used(call));

        static IEnumerable<Loan> OwnLoans(MethodCall call) => call.State.Loans.Where(l => l.Account.CustomerNumber == call.Subscription.CustomerNumber);

        static Loan Loan(MethodCall call, string number) =>
            OwnLoans(call).FirstOrDefault(l => l.Account.AccountNumber == number && l.State == "ACTIVE") ?? throw new BankError("INVALID_ACCOUNT", "Empréstimo inexistente.");

        static Loan Revocable(MethodCall call, string number)
        {
            var loan = Loan(call, number);
            if ((DateTime.Today - loan.Account.OpenedOn).TotalDays > RevocationDays)
                throw new BankError("REVOCATION_EXPIRED", $"O prazo de {RevocationDays} dias para revogar o contrato terminou.");
            return loan;
        }

        /// <summary>The French (constant instalment) annuity of the amount over the months at the annual rate.</summary>
        static decimal Annuity(decimal amount, decimal rate, int months)
        {
            var i = (double)rate / 1200;
            return Math.Round(amount * (decimal)(i / (1 - Math.Pow(1 + i, -months))), 2);
        }

        static object Calculate(MethodCall call)
        {
            var amount = call.Dec("Ammount");
            var term = call.Find("Term")?.ToObject<int>() ?? 0;
            var birthday = call.Date("Birthday") ?? call.Customer.BirthDate;
            if (amount < MinimumAmount || amount > Available(call))
                throw new BankError("INVALID_AMOUNT", $"O montante tem de estar entre {MinimumAmount:0.00} e {Available(call):0.00} EUR.");
            if (term < MinimumTerm || term > MaximumTerm)
                throw new BankError("INVALID_TERM", $"O prazo tem de estar entre {MinimumTerm} e {MaximumTerm} meses.");
            if (birthday.AddYears(75) < DateTime.Today.AddMonths(term))
                throw new BankError("INVALID_TERM", "O crédito tem de terminar antes dos 75 anos.");
            var instalment = Annuity(amount, AnnualRate, term);
            var tax = Math.Round(amount * 0.00176m * Math.Min(term, 12), 2);
            var total = instalment * term + tax;
            var taeg = Math.Round(((decimal)Math.Pow((double)(1 + AnnualRate / 1200), 12) - 1) * 100 + tax / amount * 100 / term * 12, 3);
            var simulation = new CreditSimulation { Id = call.State.Simulations.Count + 1, CustomerNumber = call.Subscription.CustomerNumber, Amount = amount, Term = term, Rate = AnnualRate, Instalment = instalment, Total = total };
            call.State.Simulations[simulation.Id] = simulation;
            return new
            {
                IdCalculation = simulation.Id, IdCalculationProtect = simulation.Id.ToString(), TotalCostCredit = (double)total, Insurance = 0d, ProcessingFees = 0d, OpeningComissions = 0d,
                InstallmentTotal = (double)instalment, InstallmentMonth = (double)instalment, RateType = "F", Rate = (double)AnnualRate, Taeg = (double)taeg, ValidTAEG = (double)taeg,
                Term = (double)term, Total = (double)total, TaxIS = (double)tax, NumberStakeholders = 1, ExternalReference = call.Str("ExternalChannelId")
            };
        }

        /// <summary>Hires the proposal: the loan is opened and its amount credited to the customer's account.</summary>
        static object Hire(MethodCall call)
        {
            var proposal = call.Find("ProposalId")?.ToObject<long>() ?? 0;
            var simulation = call.State.Simulations.Values.FirstOrDefault(s => s.ProposalId == proposal && proposal != 0 && s.CustomerNumber == call.Subscription.CustomerNumber)
                ?? throw new BankError("INVALID_PROPOSAL", "Proposta inexistente.");
            if (call.State.Loans.Any(l => l.ProposalId == proposal))
                throw new BankError("PROPOSAL_HIRED", "Esta proposta já foi contratada.");
            if (simulation.Amount > Available(call))
                throw new BankError("LIMIT_EXCEEDED", "O montante é superior ao crédito pré-aprovado disponível.");
            call.Challenge();
            var to = call.State.Accounts.First(a => a.CustomerNumber == call.Subscription.CustomerNumber && a.Preferred);
            var loan = new Loan
            {
                Account = new Account { AccountNumber = call.State.NewAccountNumber('7'), CustomerNumber = to.CustomerNumber, Product = "Crédito Pronto", BranchCode = to.BranchCode, OpenedOn = DateTime.Today, OpenedInApp = true },
                LinkedAccount = to.AccountNumber, Purpose = "Crédito pessoal", Amount = simulation.Amount, Rate = simulation.Rate, Instalment = simulation.Instalment, Term = simulation.Term, ProposalId = proposal
            };
            call.State.Loans.Add(loan);
            return Ledger.Receipt(Ledger.Post(call, loan.Account, simulation.Amount, (0m, 0m), "CAP", "CREDITO PRONTO " + loan.Account.AccountNumber, to));
        }

        static DateTime NextInstalment(Loan loan)
        {
            var next = loan.Account.OpenedOn.AddMonths(1);
            while (next <= DateTime.Today)
                next = next.AddMonths(1);
            return next;
        }

        /// <summary>Capital, the interest run since the last instalment (with its stamp duty) and, for an early repayment, the commission (with its stamp duty).</summary>
        static List<Element> Elements(Loan loan, string option, decimal amount)
        {
            if (option != Total && option != Partial && option != Revoke)
                throw new BankError("INVALID_OPTION", "Opção de reembolso inválida.");
            var capital = option == Partial ? amount : loan.Debt;
            if (capital <= 0 || capital > loan.Debt)
                throw new BankError("INVALID_AMOUNT", "O montante é superior ao capital em dívida.");
            var days = (decimal)(DateTime.Today - NextInstalment(loan).AddMonths(-1)).TotalDays;
            var interest = Math.Round(capital * loan.Rate / 100 * days / 360, 2);
            var elements = new List<Element>
            {
                new Element { TipoElemento = Capital, Valor = capital, Descricao = "Capital" },
                new Element { TipoElemento = Interest, Valor = interest, Descricao = "Juros", ValorIS = Math.Round(interest * StampDuty, 2), DescricaoIS = "Imposto do selo sobre juros" }
            };
            if (option != Revoke)
            {
                var commission = Math.Round(capital * EarlyRepaymentCommission, 2);
                elements.Add(new Element { TipoElemento = Commission, Valor = commission, Descricao = "Comissão de reembolso antecipado", ValorIS = Math.Round(commission * StampDuty, 2), DescricaoIS = "Imposto do selo sobre comissão" });
            }
            return elements;
        }

        /// <summary>Debits the associated account with capital, interest and charges; the loan closes when nothing is owed.</summary>
        static object Repay(MethodCall call, Loan loan, string option)
        {
            var from = call.OwnAccount(call.Str("NrContaDOAssociada") ?? loan.LinkedAccount);
            var elements = Elements(loan, option, call.Dec("Montante"));
            var capital = elements.Where(e => e.TipoElemento == Capital).Sum(e => e.Valor);
            var charges = (elements.Where(e => e.TipoElemento != Capital).Sum(e => e.Valor), elements.Sum(e => e.ValorIS));
            Ledger.Check(from, capital, charges);
            call.Challenge();
            var transaction = Ledger.Post(call, from, capital, charges, "CAP", (option == Revoke ? "REVOGACAO " : "REEMBOLSO ") + loan.Account.AccountNumber, loan.Account);
            if (loan.Debt == 0)
                loan.State = option == Revoke ? "REVOKED" : "PAID";
            return Ledger.Receipt(transaction);
        }

        class Element
        {
            public string TipoElemento, Descricao, DescricaoIS;
            public decimal Valor, ValorIS;
        }
    }
}
