// Stands in for the bank's servers: MyProject (a savings account split into goals: create, reinforce, move between goals,
// withdraw, close, photos) and the savings accounts under it (opening, information sheets, transfers in and out, liquidation).
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace BankServer
{
    static class MyProjectMethods
    {
        const int GoalsLimit = 10;

        public static void Register()
        {
            MethodLayer.Add("GetCategories", Access.Session, call => new { CategoryDto = call.State.GoalCategories.Select(c => new { Id = c.Key, Type = c.Value }).ToList() });
            MethodLayer.Add("CreateMyProject", Access.Session, CreateProject);
            MethodLayer.Add("GetMyProjectInfo", Access.Session, call =>
            {
                // Before joining (onboarding, documentation) the app reads it too: the MyProject savings product's, with its documents under the ids the onboarding asks.
                var savings = FindProject(call) is SavingsProject project ? call.State.Account(project.SavingsAccount) : null;
                var product = call.State.DepositProducts.First(p => p.Savings);
                var documents = new[] { ("1e9559a2-49dd-49c7-8f1e-268ebdca0c9a", "fin-" + product.Code), ("414634fb-625d-4dc0-a255-65f73297f07d", "myproject-cg"), ("b55149bf-79c6-4104-b053-b145d76e950f", "myproject-fid") };
                return new { SavingsName = savings?.Product ?? product.Description, InterestRate = savings?.Rate ?? product.Rate,
                    DocumentDtOs = documents.Select(d => new { Id = d.Item1, Uri = $"{call.ServerUrl}/content/documents/{d.Item2}.pdf" }).ToList() };
            });
            MethodLayer.Add("GetGoals", Access.Session, call =>
            {
                var project = Project(call);
                return new { SavingAccountId = project.SavingsAccount, TotalBalance = Open(project).Sum(g => g.Balance), Goals = Open(project).Select(Dto).ToList() };
            });
            MethodLayer.Add("GetGoalsVision", Access.Session, call =>
            {
                // A customer without MyProject gets an empty vision: the app then opens its onboarding.
                var project = FindProject(call) ?? new SavingsProject();
                return new
                {
                    SavingsAccountId = project.SavingsAccount, TotalBalance = Open(project).Sum(g => g.Balance), GoalsCount = Open(project).Count(), GoalsCountLimit = GoalsLimit,
                    Categories = Open(project).GroupBy(g => g.CategoryId).Select(c => new { Id = c.Key, Type = call.State.GoalCategories.GetValueOrDefault(c.Key), Balance = c.Sum(g => g.Balance) }).ToList()
                };
            });
            MethodLayer.Add("GetGoalDetail", Access.Session, call =>
            {
                var goal = GoalOf(call, call.Str("GoalId"));
                return new { Goal = Dto(goal), History = goal.History.OrderBy(m => m.OperationDate).Reverse().Select(m => new { Date = m.OperationDate, m.Amount, m.DC, m.Description }).ToList() };
            });
            MethodLayer.Add("GetGoalPhoto", Access.Session, call => new { GoalPhoto = GoalOf(call, call.Str("GoalId")).Photo });
            MethodLayer.Add("GetGoalPhotoThumbnail", Access.Session, call => new { GoalPhoto = GoalOf(call, call.Str("GoalId")).Photo });
            MethodLayer.Add("CreateGoal", Access.Session, call => { AddGoal(call, Project(call), call.Input); return null; });
            MethodLayer.Add("UpdateGoal", Access.Session, call =>
            {
                var goal = GoalOf(call, call.Str("Id"));
                goal.Name = call.Str("Name") ?? goal.Name;
                goal.CategoryId = Category(call, call.Str("CategoryId") ?? goal.CategoryId);
                goal.Photo = call.Str("Base64Photo") ?? goal.Photo;
                goal.Settings = call.Find("GoalSettings") as JObject ?? goal.Settings;
                return null;
            });
            MethodLayer.Add("ReinforceGoals", Access.Session, call =>
            {
                var project = Project(call);
                var parts = (call.Find("GoalReinforcementDto") as JArray ?? new JArray()).Select(r => (Goal: GoalOf(call, (string)r["GoalId"]), Amount: (decimal)r["Amount"])).ToList();
                var missing = parts.Sum(p => p.Amount) - Unallocated(call, project);
                if (missing > 0)
                    Ledger.Check(call.State.Account(project.CurrentAccount), missing, (0m, 0m));
                foreach (var (goal, amount) in parts)
                    Fund(call, project, goal, amount, "REFORCO OBJETIVO " + goal.Name);
                return null;
            });
            MethodLayer.Add("WithdrawFromGoal", Access.Session, call => { Withdraw(call, call.Str("GoalId"), call.Dec("Amount"), (bool?)call.Find("CloseGoal") == true); return null; });
            MethodLayer.Add("WithdrawFromGoals", Access.Session, call =>
            {
                foreach (var w in call.Find("GoalWithdrawDto") as JArray ?? new JArray())
                    Withdraw(call, (string)w["GoalId"], (decimal)w["Amount"], (bool?)w["CloseGoal"] == true);
                return null;
            });
            MethodLayer.Add("CloseGoal", Access.Session, call => { var goal = GoalOf(call, call.Str("Id")); Withdraw(call, goal.Id, goal.Balance, true); return null; });
            MethodLayer.Add("TransferGoalBalance", Access.Session, call =>
            {
                var (source, target) = (GoalOf(call, call.Str("SourceGoalId")), GoalOf(call, call.Str("TargetGoalId")));
                var amount = call.Find("TransferAmount")?.Type == JTokenType.Null || call.Find("TransferAmount") == null ? source.Balance : call.Dec("TransferAmount");
                if (source == target || amount <= 0 || amount > source.Balance)
                    throw new BankError("INVALID_AMOUNT", "O montante não está disponível no objetivo de origem.");
                source.Balance -= amount;
                target.Balance += amount;
                Note(source, -amount, "TRANSF. PARA " + target.Name);
                Note(target, amount, "TRANSF. DE " + source.Name);
                return null;
            });
            MethodLayer.Add("GetTransferGoalTargets", Access.Session, call =>
            {
                var goal = GoalOf(call, call.Str("GoalId"));
                return new { GoalIds = Open(Project(call)).Where(g => g != goal).Select(g => g.Id).ToList() };
            });
            MethodLayer.Add("SyncAccount", Access.Session, call =>
            {
                var project = Project(call);
                return new { Result = call.State.Account(project.SavingsAccount).Balance == Open(project).Sum(g => g.Balance) };
            });
            MethodLayer.Add("CloseMyProject", Access.Session, call =>
            {
                var project = Project(call);
                foreach (var goal in Open(project).ToList())
                    Withdraw(call, goal.Id, goal.Balance, true);
                call.State.Account(project.SavingsAccount).Closed = true;
                call.State.SavingsProjects.Remove(project);
                return null;
            });
            MethodLayer.Add("ConsultaContasSAVPorAdesaoParticular", Access.Session, call => new
            {
                Contas = Savings(call).Select(a => new { Conta = a.AccountNumber, Produto = a.ProductCode, ContaProduto = a.LinkedAccount + "_" + a.ProductCode, SaldoContabilistico = a.Balance, DataVencimento = a.Maturity ?? default }).ToList(),
                More = "N"
            });
            MethodLayer.Add("AberturaPoupanca", Access.Session, call =>
            {
                var product = call.State.DepositProducts.FirstOrDefault(p => p.Savings && p.Code == call.Str("Produto")) ?? throw new BankError("INVALID_PRODUCT", "Produto de poupança inexistente.");
                var account = OpenSavings(call, product, call.OwnAccount(call.Str("DoAssociada")));
                return new { PmcLogEntryID = 0L, NrContaDepositoPrazo = account.AccountNumber };
            });
            // The full query of a savings account or of a term deposit (DPNet's detail).
            MethodLayer.Add("ConsultaCompleta", Access.Session, call =>
            {
                var a = call.OwnAccount(call.Str("NrConta"));
                var last = a.Movements.OrderBy(m => m.OperationDate).Reverse();
                return new
                {
                    Produto = a.ProductCode, DescricaoProduto = a.Product, NrConta = a.AccountNumber, NrCliente = a.CustomerNumber, Nome = call.Customer.Name, Titulo = call.Customer.Title,
                    Balcao = a.BranchCode, DataAbertura = a.OpenedOn, Situacao = a.Closed ? "FECHADA" : "ACTIVA", ContaAssociada = a.LinkedAccount, ContaLancamento = a.LinkedAccount,
                    ValorUltimoDeposito = last.FirstOrDefault(m => m.DC == "1")?.Amount ?? 0, DataUltimoDeposito = last.FirstOrDefault(m => m.DC == "1")?.OperationDate ?? default,
                    ValorUltimoLevantamento = last.FirstOrDefault(m => m.DC == "0")?.Amount ?? 0, DataUltimoLevantamento = last.FirstOrDefault(m => m.DC == "0")?.OperationDate ?? default,
                    DataVencimento = a.Maturity ?? default, Prazo = a.Units > 0 ? a.Units + (DepositMethods.InDays(call.State, a) ? "D" : "M") : "", DescricaoBalcao = call.State.Branches.FirstOrDefault(b => b.Code == a.BranchCode)?.Name,
                    // The app's codes: capitalisation 1 (else 2, interest to the current account), at maturity 3 renews (else 1).
                    CodigoCapitalizacao = a.Capitalisation is "S" or "1" ? "1" : "2", AccaoVencimento = a.Renewal is "S" or "1" ? "3" : "1",
                    SaldoMinimo = a.MinimumBalance, Taxa = a.Rate, TaxaInicial = a.Rate, SaldoContabilistico = a.Balance
                };
            });
            MethodLayer.Add("ConsultaFIN", Access.Session, call =>
            {
                var product = DepositMethods.Product(call, call.Str("Produto"));
                return new
                {
                    Produto = product.Code, DescritivoProduto = product.Description, NomeCliente = call.Customer.Name, NrCliente = call.Customer.CustomerNumber, NrConta = call.Str("NrDOAssociada"),
                    Prazo = product.TermDescription, DataInicio = DateTime.Today.ToString("yyyy-MM-dd"), DataVencimento = product.Maturity(DateTime.Today).ToString("yyyy-MM-dd"),
                    Renovacao = call.Str("Renovacao"), MontanteMinimoAbertura = product.Minimum.ToString("0.00"), MontanteMaximoAbertura = product.Maximum.ToString("0.00"),
                    SaldoMinimoManutencao = product.MinimumBalance.ToString("0.00"), RetencaoImposto = (DepositMethods.InterestTax * 100).ToString("0.0", System.Globalization.CultureInfo.InvariantCulture), RetencaoImpostoAcores = (DepositMethods.InterestTax * 100).ToString("0.0", System.Globalization.CultureInfo.InvariantCulture),
                    TaxaFixa = new[] { new { Escalao = "1", TaxaAnualNominalBruta = product.Rate.ToString("0.000"), TaxaAnualNominalLiquida = (product.Rate * 0.72m).ToString("0.000") } }
                };
            });
            MethodLayer.Add("ConsultaFinPoupanca", Access.Session, call =>
            {
                var account = SavingsAccount(call, call.Str("NrContaPoupanca"));
                var product = call.State.DepositProducts.FirstOrDefault(p => p.Code == account.ProductCode);
                return new
                {
                    Detalhe = new
                    {
                        // The rates as the numbers the app parses for the contract (invariant, as ConsultaFIN sends them).
                        N_Conta = account.AccountNumber, Montante_Minimo_Abertura = product?.Minimum ?? 0, Montante_Maximo = product?.Maximum ?? 0,
                        Retencao_De_Imposto = (DepositMethods.InterestTax * 100).ToString("0.0", System.Globalization.CultureInfo.InvariantCulture), Nome_Da_Caixa = "MelraTia",
                        Taxa_Fixa = new[] { new { Taxa_Anual_Nominal_Bruta = account.Rate.ToString("0.000", System.Globalization.CultureInfo.InvariantCulture),
                            Taxa_Anual_Nominal_Liquida = (account.Rate * (1 - DepositMethods.InterestTax)).ToString("0.000", System.Globalization.CultureInfo.InvariantCulture) } }
                    }
                };
            });
            MethodLayer.Add("TransferenciaPP", Access.Session, call =>
            {
                var savings = SavingsAccount(call, call.Str("NrCtaPp"));
                var from = call.OwnAccount(call.Str("NrCtaContrapartida") ?? savings.LinkedAccount);
                var amount = call.Dec("Montante");
                Ledger.Check(from, amount, (0m, 0m));
                var transaction = Ledger.Post(call, from, amount, (0m, 0m), "PP", "REFORCO POUPANCA", savings);
                return new { PmcLogEntryID = long.Parse(transaction.TransactionId), NrCtaDoAssociada = from.AccountNumber, SaldoDisponivel = from.Balance, CodigoProduto = savings.ProductCode,
                    TaxaJuro = savings.Rate, SaldoContabilisticoFinal = savings.Balance, DescricaoProduto = savings.Product, NomeTitular = call.Customer.Name, DataInicio = savings.OpenedOn, IndConstituicaoReforco = "R" };
            });
            MethodLayer.Add("LevantamentoPP", Access.Session, call =>
            {
                var savings = SavingsAccount(call, call.Str("NrContaPp"));
                var amount = call.Dec("Montante");
                Ledger.Check(savings, amount, (0m, 0m));
                call.Challenge();
                return Ledger.Receipt(Ledger.Post(call, savings, amount, (0m, 0m), "PP", "LEVANTAMENTO POUPANCA", call.OwnAccount(call.Str("NrDoAssociada") ?? savings.LinkedAccount)));
            });
            MethodLayer.Add("LiquidacaoTotalPoupanca", Access.Session, call =>
            {
                var savings = SavingsAccount(call, call.Str("NrCtaPP"));
                call.Challenge();
                var transaction = Ledger.Post(call, savings, savings.Balance, (0m, 0m), "PP", "LIQUIDACAO POUPANCA", call.OwnAccount(savings.LinkedAccount));
                savings.Closed = true;
                call.State.SavingsProjects.RemoveAll(p => p.SavingsAccount == savings.AccountNumber);
                return new { PmcLogEntryID = long.Parse(transaction.TransactionId), DataInicio = savings.OpenedOn };
            });
        }

        static SavingsProject FindProject(MethodCall call) =>
            call.State.SavingsProjects.FirstOrDefault(p => p.CustomerNumber == call.Subscription.CustomerNumber && p.SavingsAccount != null);

        static SavingsProject Project(MethodCall call) => FindProject(call) ?? throw new BankError("NO_MYPROJECT", "O cliente não tem MyProject.");

        static IEnumerable<Goal> Open(SavingsProject project) => project.Goals.Where(g => !g.Closed);

        static Goal GoalOf(MethodCall call, string id) => Open(Project(call)).FirstOrDefault(g => g.Id == id) ?? throw new BankError("INVALID_GOAL", "Objetivo inexistente.");

        static string Category(MethodCall call, string id) => call.State.GoalCategories.ContainsKey(id ?? "") ? id : throw new BankError("INVALID_CATEGORY", "Categoria inexistente.");

        static IEnumerable<Account> Savings(MethodCall call) => call.State.Accounts.Where(a => a.CustomerNumber == call.Subscription.CustomerNumber && a.Kind == "SAV" && !a.Closed);

        static Account SavingsAccount(MethodCall call, string number) =>
            Savings(call).FirstOrDefault(a => a.AccountNumber == number) ?? throw new BankError("INVALID_ACCOUNT", "Conta poupança inexistente.");

        /// <summary>What the app shows of a goal: how much of the target it holds and how many months of its span are left since it was created.</summary>
        static object Dto(Goal g)
        {
            var target = (decimal?)g.Settings?["TargetAmount"];
            var elapsed = (DateTime.Today.Year - g.CreatedOn.Year) * 12 + DateTime.Today.Month - g.CreatedOn.Month - (DateTime.Today.Day < g.CreatedOn.Day ? 1 : 0);
            var missing = target == null ? (decimal?)null : Math.Max(0, target.Value - g.Balance);
            return new
            {
                g.Id, g.Name, g.CategoryId, Balance = (decimal?)g.Balance, CompletionRatio = target > 0 ? Math.Min(1, g.Balance / target.Value) : (decimal?)null, MissingAmount = missing,
                RemainingMonths = Math.Max(0, ((int?)g.Settings?["TargetMonthSpan"] ?? 0) - elapsed),
                ScheduledReinforcementDate = g.Settings?["IncrementDay"] is JToken day && day.Type == JTokenType.Integer ? (DateTime?)NextDay((int)day) : null, GoalSettings = g.Settings
            };
        }

        static DateTime NextDay(int day)
        {
            var date = new DateTime(DateTime.Today.Year, DateTime.Today.Month, Math.Min(day, 28));
            return date > DateTime.Today ? date : date.AddMonths(1);
        }

        static void Note(Goal goal, decimal signed, string description) =>
            goal.History.Add(new Movement { OperationDate = DateTime.Today, ValueDate = DateTime.Today, Amount = Math.Abs(signed), DC = signed < 0 ? "0" : "1", Description = description, BalanceAfterOperation = goal.Balance });

        /// <summary>What the savings account holds beyond its goals: what the app moved in beforehand (TransferenciaPP) for a goal.</summary>
        static decimal Unallocated(MethodCall call, SavingsProject project) => Math.Max(0, call.State.Account(project.SavingsAccount).Balance - Open(project).Sum(g => g.Balance));

        /// <summary>Allocates the amount to the goal: first what the savings account holds unallocated, the rest from the current account.</summary>
        static void Fund(MethodCall call, SavingsProject project, Goal goal, decimal amount, string description)
        {
            if (amount <= 0)
                return;
            var missing = amount - Unallocated(call, project);
            if (missing > 0)
            {
                var from = call.State.Account(project.CurrentAccount);
                Ledger.Check(from, missing, (0m, 0m));
                Ledger.Post(call, from, missing, (0m, 0m), "MYPROJECT", description, call.State.Account(project.SavingsAccount));
            }
            goal.Balance += amount;
            Note(goal, amount, description);
        }

        /// <summary>Takes the amount out of the goal: the money itself leaves the savings account by the app's transfer (LevantamentoPP, LiquidacaoTotalPoupanca).</summary>
        static void Withdraw(MethodCall call, string goalId, decimal amount, bool close)
        {
            var goal = GoalOf(call, goalId);
            if (amount < 0 || amount > goal.Balance)
                throw new BankError("INVALID_AMOUNT", "O montante é superior ao saldo do objetivo.");
            goal.Balance -= amount;
            Note(goal, -amount, "LEVANTAMENTO");
            goal.Closed = close;
        }

        static Goal AddGoal(MethodCall call, SavingsProject project, JObject request)
        {
            if (Open(project).Count() >= GoalsLimit)
                throw new BankError("GOALS_LIMIT", $"O MyProject admite até {GoalsLimit} objetivos.");
            var goal = new Goal
            {
                Id = Guid.NewGuid().ToString("N"), CreatedOn = DateTime.Today, Name = (string)request["Name"] ?? throw new BankError("INVALID_GOAL", "Indique o nome do objetivo."),
                CategoryId = Category(call, (string)request["CategoryId"]), Photo = (string)request["Base64Photo"], Settings = request["GoalSettings"] as JObject
            };
            project.Goals.Add(goal);
            Fund(call, project, goal, (decimal?)request["InitialAmount"] ?? 0, "CONSTITUICAO OBJETIVO " + goal.Name);
            return goal;
        }

        static Account OpenSavings(MethodCall call, DepositProduct product, Account current)
        {
            var account = new Account
            {
                AccountNumber = (40000000000L + (call.State.Accounts.Count + 1) * 101).ToString(), CustomerNumber = current.CustomerNumber, Product = product.Description, Kind = "SAV",
                ProductCode = product.Code, BranchCode = current.BranchCode, Rate = product.Rate, LinkedAccount = current.AccountNumber, OpenedOn = DateTime.Today, OpenedInApp = true,
                Units = product.Units, Maturity = product.Maturity(DateTime.Today)
            };
            call.State.Accounts.Add(account);
            return account;
        }

        /// <summary>
        /// The app registers the project first (no savings account yet), then opens and funds the savings account
        /// (AberturaPoupanca, TransferenciaPP) and names it: the goal is made then, with the money moved in.
        /// </summary>
        static object CreateProject(MethodCall call)
        {
            var current = call.OwnAccount(call.Str("AccountNumber"));
            var project = call.State.SavingsProjects.FirstOrDefault(p => p.CustomerNumber == call.Subscription.CustomerNumber);
            if (project?.SavingsAccount != null)
                throw new BankError("MYPROJECT_EXISTS", "O cliente já tem MyProject.");
            if (project == null)
                call.State.SavingsProjects.Add(project = new SavingsProject { CustomerNumber = current.CustomerNumber, CurrentAccount = current.AccountNumber });
            if (string.IsNullOrEmpty(call.Str("SavingsAccountNumber")))
                return new { SavingAccountId = (string)null, Documents = new object[0] };
            project.SavingsAccount = SavingsAccount(call, call.Str("SavingsAccountNumber")).AccountNumber;
            if (call.Find("Goal") is JObject goal)
                AddGoal(call, project, goal);
            return new { SavingAccountId = project.SavingsAccount, Documents = new object[0] };
        }
    }
}
