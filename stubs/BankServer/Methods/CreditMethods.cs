// Stands in for the bank's servers: the pre-approved personal credit (limit, simulation, proposal, hiring, loans,
// early repayment, revocation, the credit register and the contract document).
using System;
using System.Collections.Generic;
using System.Linq;

namespace BankServer
{
    static class CreditMethods
    {
        public static void Register()
        {
            MethodLayer.Add("GetCustomerContext", Access.Session, call => new
            {
                ClientNumber = call.Customer.CustomerNumber, ClientName = call.Customer.Name, Sex = call.Customer.Title == "Sra." ? "F" : "M", DateOfBirth = call.Customer.BirthDate,
                DateOfBirthSpecified = true, call.Customer.Email, HasStrongAuthentication = "S",
                Accounts = Current(call).Select(a => new { a.AccountNumber, Balcao = a.BranchCode, GestorConta = "" }).ToList()
            });
            MethodLayer.Add("ConsultaLimiteCreditoPreAprovado", Access.Session, call => new
            {
                ListaProdutos = new[] { new { Canal = call.Str("Canal") ?? "HMB", MontanteDisponivel = Available(call), MontanteUtilizado = Used(call), CRC = "S" } }.ToList()
            });
            MethodLayer.Add("DefaultValues", Access.Session, call =>
            {
                var terms = call.State.Credit;
                return new
                {
                    Rate = (double)terms.Rate, IdadeMinima = 18, IdadeMaxima = 75, CanSimula = (double)Available(call), InstallmentType = "CONSTANTE",
                    DefaultValues = new[]
                    {
                        new { IdRubric = 1, MinValue = (double)terms.MinAmount, MaxValue = (double)Math.Min(terms.MaxAmount, Available(call)), DefaultValue = (double)Math.Min(terms.MaxAmount, Available(call)) / 2 },
                        new { IdRubric = 2, MinValue = (double)terms.MinTerm, MaxValue = (double)terms.MaxTerm, DefaultValue = 36.0 }
                    }.ToList()
                };
            });
            MethodLayer.Add("Calculate", Access.Session, Simulate);
            MethodLayer.Add("CreateProposal", Access.Session, call =>
            {
                var simulation = Simulation(call, (long?)call.Find("IdSimulation") ?? 0);
                var account = call.State.AccountByNib(call.Str("Nib")) ?? Current(call).FirstOrDefault(a => a.AccountNumber == (string)call.Find("Accounts")?.FirstOrDefault()?["NrConta"])
                    ?? throw new BankError("INVALID_ACCOUNT", "Indique a conta à ordem que recebe o crédito.");
                simulation.Account = call.OwnAccount(account.AccountNumber).AccountNumber;
                simulation.ProposalId = 700000 + simulation.Id;
                return new { simulation.ProposalId };
            });
            MethodLayer.Add("UpdatePreAprovedLimits", Access.Session, Hire);
            MethodLayer.Add("ConsultaContas_CCO_PorAdesaoParticular", Access.Session, call => new
            {
                // Destino is the credit's product code: the app lists those of its pre-approved credit (1800).
                Contas = Loans(call).Select(l => new
                {
                    Conta = l.AccountNumber, Destino = l.ProductCode, DescricaoBalcao = call.State.Branches.FirstOrDefault(b => b.Code == l.BranchCode)?.Name, MontanteDivida = l.Balance,
                    DataProximaPrestacao = NextInstalment(l), ValorProximaPrestacao = Math.Min(l.Instalment, l.Balance)
                }).ToList(), MORE = "N"
            });
            MethodLayer.Add("ConsultaContaDetalhe_CCO_PorAdesaoParticular", Access.Session, call =>
            {
                var loan = Loan(call, call.Str("NrConta"));
                return new
                {
                    NrConta = loan.AccountNumber, Classe = "L", Grupo = "CCO", Produto = loan.ProductCode, DescricaoProduto = loan.Product, Balcao = loan.BranchCode,
                    LimiteEmprestimo = loan.MinimumBalance, DataProximaPrestacao = NextInstalment(loan), ValorProximaPrestacao = Math.Min(loan.Instalment, loan.Balance),
                    NrContaAssociada = loan.LinkedAccount, DataConstituicao = loan.OpenedOn, DataVencimento = loan.Maturity, Prazo = loan.Units + " meses",
                    FrequenciaPagamento = "MENSAL", TaxaJuro = loan.Rate, MontanteDivida = loan.Balance, Aceitante = call.Customer.Name, Familia = "CP", Destino = loan.Product
                };
            });
            MethodLayer.Add("SimulacaoTrnCredito", Access.Session, call =>
            {
                // The app's options: 1 total, 2 partial, 4 revocation (no early-repayment fee); its elements: P capital, I interest, COM fee.
                var option = call.Str("Opcao");
                var loan = option == "4" ? Revocable(call, call.Str("NrConta")) : Loan(call, call.Str("NrConta"));
                var (capital, interest, fee, tax) = Repayment(call, loan, call.Dec("Montante"), option != "2");
                if (option == "4")
                    (fee, tax) = (0m, 0m);
                return new
                {
                    TipoPagamento = option == "4" ? "REVOGACAO" : option == "2" ? "PARCIAL" : "TOTAL", DataTransaccao = DateTime.Today, Montante = capital + interest + fee + tax,
                    ListaElementos = new[]
                    {
                        new { TipoElemento = "P", Valor = capital, Descricao = "Capital", ValorIS = 0m, DescricaoIS = "" },
                        new { TipoElemento = "I", Valor = interest, Descricao = "Juros corridos", ValorIS = 0m, DescricaoIS = "" },
                        new { TipoElemento = "COM", Valor = fee, Descricao = "Comissão de reembolso antecipado", ValorIS = tax, DescricaoIS = "Imposto do selo" }
                    }.ToList()
                };
            });
            MethodLayer.Add("LiquidacaoAntecipadaEmprestimo", Access.Session, call => Repay(call, (bool?)call.Find("LiquidacaoTotal") == true));
            MethodLayer.Add("AmortizacaoEmprestimo", Access.Session, call => Repay(call, false));
            MethodLayer.Add("PedidoRevogacaoEmprestimo", Access.Session, call =>
            {
                var loan = Revocable(call, call.Str("NrContaEmprestimo"));
                var interest = Interest(loan);
                return new
                {
                    TipoPagamento = "REVOGACAO", DataTransaccao = DateTime.Today, Montante = loan.Balance + interest,
                    ListaElementos = new[] { new { Sequencia = 1, NomeElemento = "CAP", Descricao = "Capital", Valor = loan.Balance }, new { Sequencia = 2, NomeElemento = "JUR", Descricao = "Juros", Valor = interest } }
                };
            });
            MethodLayer.Add("RevogacaoEmprestimo", Access.Session, call =>
            {
                var loan = Revocable(call, call.Str("NrContaEmprestimo"));
                var from = call.OwnAccount(call.Str("NrContaDOAssociada") ?? loan.LinkedAccount);
                var total = loan.Balance + Interest(loan);
                Ledger.Check(from, total, (0m, 0m));
                call.Challenge();
                var transaction = Ledger.Post(call, from, total, (0m, 0m), "CREDIT", "REVOGACAO CREDITO " + loan.AccountNumber, toText: loan.AccountNumber);
                (loan.Balance, loan.Closed) = (0m, true);
                return Ledger.Receipt(transaction);
            });
            MethodLayer.Add("ConsultaDadosCRC", Access.Session, call =>
            {
                var customer = call.State.Customers.FirstOrDefault(c => c.Nif == call.Str("Nif")) ?? call.Customer;
                var loans = call.State.Accounts.Where(a => a.CustomerNumber == customer.CustomerNumber && a.Kind == "CCO" && !a.Closed).ToList();
                var cards = call.State.Cards.Where(c => c.CustomerNumber == customer.CustomerNumber && c.Type == "C").ToList();
                return new
                {
                    DataInformacao = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddDays(-1), SectorInstitucional = "PARTICULARES",
                    NumEntParticipantes = (loans.Count + cards.Count > 0 ? 1 : 0).ToString(), NumEntParticipantesCV = "0",
                    Prestacoes = loans.Select(l => new { Montante = l.Instalment, Conta = l.AccountNumber }).ToList(),
                    Responsabilidades = loans.Select(l => new { MontVencBanca = l.Balance, MontAbatidoBanca = 0m }).Concat(cards.Select(c => new { MontVencBanca = c.Debt + c.InstalmentDebt, MontAbatidoBanca = 0m })).ToList()
                };
            });
            MethodLayer.Add("GetAuthorizationCRC", Access.Session, call => new { AuthorizationCRC = new[] { new { Nif = call.Customer.Nif, Autorizado = true } }.ToList() });
            MethodLayer.Add("GetDocument", Access.Session, call =>
            {
                // Before hiring the app asks the documents of its simulation (by id) and the contract of its proposal.
                var operation = call.Str("OperationNumber");
                var simulation = call.State.CreditSimulations.Values.FirstOrDefault(s => s.CustomerNumber == call.Subscription.CustomerNumber && (s.Id.ToString() == operation || s.ProposalId.ToString() == operation));
                if (simulation != null && !simulation.Hired)
                    return new
                    {
                        FileName = $"{call.Str("DocumentCode") ?? "DOC"}_{operation}.pdf",
                        FileContent = Convert.ToBase64String(Pdf.Build("Crédito pessoal - " + call.Str("DocumentCode"), new[]
                        {
                            $"Cliente: {call.Customer.Name} (NIF {call.Customer.Nif})", $"Montante: {simulation.Amount:0.00} EUR", $"Prazo: {simulation.Term} meses",
                            $"TAN: {simulation.Rate:0.000}%", $"Prestação mensal: {simulation.Instalment:0.00} EUR", $"Comissão de abertura: {simulation.Fee:0.00} EUR"
                        }))
                    };
                var loan = call.State.Accounts.FirstOrDefault(a => a.CustomerNumber == call.Subscription.CustomerNumber && a.Kind == "CCO" && a.AccountNumber == operation)
                    ?? Loans(call).LastOrDefault() ?? throw new BankError("INVALID_OPERATION", "Operação de crédito inexistente.");
                var pdf = Pdf.Build("Contrato de crédito pessoal", new[]
                {
                    $"Mutuário: {call.Customer.Name} (NIF {call.Customer.Nif})", $"Conta de crédito: {loan.AccountNumber}", $"Montante: {loan.MinimumBalance:0.00} EUR",
                    $"Prazo: {loan.Units} meses", $"TAN: {loan.Rate:0.000}%", $"Prestação mensal: {loan.Instalment:0.00} EUR", $"Conta de débito: {loan.LinkedAccount}"
                });
                return new { FileName = $"contrato_{loan.AccountNumber}.pdf", FileContent = Convert.ToBase64String(pdf) };
            });
        }

        static IEnumerable<Account> Current(MethodCall call) =>
            call.State.Accounts.Where(a => a.CustomerNumber == call.Subscription.CustomerNumber && a.Kind == "DO" && !a.Closed);

        static IEnumerable<Account> Loans(MethodCall call) =>
            call.State.Accounts.Where(a => a.CustomerNumber == call.Subscription.CustomerNumber && a.Kind == "CCO" && !a.Closed);

        static Account Loan(MethodCall call, string number) => Loans(call).FirstOrDefault(l => l.AccountNumber == number) ?? throw new BankError("INVALID_ACCOUNT", "Crédito inexistente.");

        static decimal Used(MethodCall call) => Loans(call).Sum(l => l.Balance);

        static decimal Available(MethodCall call) => Math.Max(0, call.State.PreApprovedCredit.GetValueOrDefault(call.Subscription.CustomerNumber) - Used(call));

        static CreditSimulation Simulation(MethodCall call, long id) =>
            call.State.CreditSimulations.TryGetValue(id, out var s) && s.CustomerNumber == call.Subscription.CustomerNumber ? s : throw new BankError("INVALID_SIMULATION", "Simulação inexistente.");

        /// <summary>Constant instalments: P·r / (1 − (1 + r)^−n) with r the monthly rate; the APR counts the opening fee.</summary>
        static object Simulate(MethodCall call)
        {
            var terms = call.State.Credit;
            var amount = call.Dec("Ammount");
            var term = (int?)call.Find("Term") ?? 0;
            if (amount < terms.MinAmount || amount > Math.Min(terms.MaxAmount, Available(call)))
                throw new BankError("INVALID_AMOUNT", $"O montante tem de estar entre {terms.MinAmount:0.00} e {Math.Min(terms.MaxAmount, Available(call)):0.00} EUR.");
            if (term < terms.MinTerm || term > terms.MaxTerm)
                throw new BankError("INVALID_TERM", $"O prazo tem de estar entre {terms.MinTerm} e {terms.MaxTerm} meses.");
            var instalment = Instalment(amount, terms.Rate, term);
            var simulation = new CreditSimulation
            {
                Id = call.State.CreditSimulations.Count + 1, CustomerNumber = call.Subscription.CustomerNumber, Amount = amount, Term = term, Rate = terms.Rate, Instalment = instalment,
                Fee = terms.OpeningFee, Destination = call.Str("IdGoal")
            };
            call.State.CreditSimulations[simulation.Id] = simulation;
            var total = instalment * term + terms.OpeningFee;
            return new
            {
                IdCalculation = simulation.Id, TotalCostCredit = (double)(total - amount), OpeningComissions = (double)terms.OpeningFee, InstallmentTotal = (double)instalment,
                InstallmentMonth = (double)instalment, RateType = "FIXA", Rate = (double)terms.Rate, Taeg = Math.Round(Apr(amount - terms.OpeningFee, instalment, term), 1),
                Term = (double)term, Total = (double)total, TaxIS = (double)Math.Round(amount * 0.0141m, 2)
            };
        }

        static decimal Instalment(decimal amount, decimal rate, int term)
        {
            var r = (double)rate / 1200;
            return Math.Round((decimal)((double)amount * r / (1 - Math.Pow(1 + r, -term))), 2);
        }

        /// <summary>The yearly rate at which the instalments repay what the customer really receives (found by bisection).</summary>
        static double Apr(decimal received, decimal instalment, int term)
        {
            double low = 0, high = 1;
            for (int i = 0; i < 60; i++)
            {
                var mid = (low + high) / 2;
                var value = Enumerable.Range(1, term).Sum(k => (double)instalment / Math.Pow(1 + mid, k / 12.0));
                (low, high) = value > (double)received ? (mid, high) : (low, mid);
            }
            return low * 100;
        }

        /// <summary>Hires the proposal: opens the loan account and credits the current account with the amount, less the opening fee.</summary>
        static object Hire(MethodCall call)
        {
            var simulation = call.State.CreditSimulations.Values.FirstOrDefault(s => s.ProposalId == ((long?)call.Find("ProposalId") ?? -1) && !s.Hired && s.CustomerNumber == call.Subscription.CustomerNumber)
                ?? throw new BankError("INVALID_PROPOSAL", "Proposta inexistente.");
            if (simulation.Amount > Available(call))
                throw new BankError("LIMIT_EXCEEDED", "O montante excede o crédito pré-aprovado disponível.");
            call.Challenge();
            var current = call.State.Account(simulation.Account);
            var loan = new Account
            {
                AccountNumber = (47000000000L + (call.State.Accounts.Count + 1) * 101).ToString(), CustomerNumber = current.CustomerNumber, Product = "Crédito Pessoal " + (simulation.Destination ?? ""),
                Kind = "CCO", ProductCode = "1800", BranchCode = current.BranchCode, Balance = simulation.Amount, MinimumBalance = simulation.Amount, Rate = simulation.Rate, Units = simulation.Term,
                Instalment = simulation.Instalment, LinkedAccount = current.AccountNumber, OpenedOn = DateTime.Today, Maturity = DateTime.Today.AddMonths(simulation.Term), OpenedInApp = true
            };
            call.State.Accounts.Add(loan);
            simulation.Hired = true;
            return Ledger.Receipt(Ledger.Post(call, null, simulation.Amount - simulation.Fee, (0m, 0m), "CREDIT", "CREDITO PESSOAL " + loan.AccountNumber, current, toName: call.Customer.Name));
        }

        static DateTime NextInstalment(Account loan)
        {
            var next = new DateTime(DateTime.Today.Year, DateTime.Today.Month, Math.Min(loan.OpenedOn.Day, 28));
            return next > DateTime.Today ? next : next.AddMonths(1);
        }

        static decimal Interest(Account loan) => Math.Round(loan.Balance * loan.Rate / 100 * (decimal)(DateTime.Today - loan.OpenedOn).TotalDays / 365, 2);

        /// <summary>Capital repaid (all, or the amount asked), interest since opening, the early-repayment fee on the capital and its stamp duty.</summary>
        static (decimal Capital, decimal Interest, decimal Fee, decimal Tax) Repayment(MethodCall call, Account loan, decimal amount, bool total)
        {
            var capital = total ? loan.Balance : amount;
            if (capital <= 0 || capital > loan.Balance)
                throw new BankError("INVALID_AMOUNT", "O montante tem de ser positivo e não superior ao capital em dívida.");
            var interest = Math.Round(Interest(loan) * capital / loan.Balance, 2);
            var fee = Math.Round(capital * call.State.Credit.EarlyRepaymentRate / 100, 2);
            return (capital, interest, fee, Math.Round(fee * 0.04m, 2));
        }

        static object Repay(MethodCall call, bool total)
        {
            var loan = Loan(call, call.Str("NrContaEmprestimo"));
            var from = call.OwnAccount(call.Str("NrContaDOAssociada") ?? loan.LinkedAccount);
            var (capital, interest, fee, tax) = Repayment(call, loan, call.Dec("Montante"), total);
            Ledger.Check(from, capital + interest, (fee, tax));
            call.Challenge();
            var transaction = Ledger.Post(call, from, capital + interest, (fee, tax), "CREDIT", (total ? "LIQUIDACAO CREDITO " : "AMORTIZACAO CREDITO ") + loan.AccountNumber, toText: loan.AccountNumber);
            loan.Balance -= capital;
            loan.Closed = loan.Balance == 0;
            if (!loan.Closed)
                loan.Instalment = Instalment(loan.Balance, loan.Rate, Math.Max(1, loan.Units - (int)((DateTime.Today - loan.OpenedOn).TotalDays / 30)));
            return Ledger.Receipt(transaction);
        }

        static Account Revocable(MethodCall call, string number)
        {
            var loan = Loan(call, number);
            return (DateTime.Today - loan.OpenedOn).TotalDays <= call.State.Credit.RevocationDays ? loan
                : throw new BankError("REVOCATION_EXPIRED", $"O prazo de revogação ({call.State.Credit.RevocationDays} dias) terminou.");
        }
    }
}
