// Stands in for the bank's servers: MyProject, a savings account whose balance the customer shares out among goals
// (join, goals and their photos, reinforcement, transfer between goals, withdrawal, liquidation of goal and account).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;

namespace BankServer
{
    static class SavingsMethods
    {
        const int GoalsLimit = 10;

        public static void Register()
        {
            MethodLayer.Add("GetMyProjectInfo", Access.Session, call =>
            {
                var product = SavingsProduct(call);
                return new { SavingsName = product.Name, InterestRate = product.Rate, DocumentDtOs = Documents(product) };
            });
            MethodLayer.Add("ConsultaContasSAVPorAdesaoParticular", Access.Session, call => new
            {
                Contas = call.State.SavingsPlans.Where(p => p.CustomerNumber == call.Subscription.CustomerNumber).Select(p => call.State.Account(p.SavingsAccount))
                    .Select(a => new { Conta = a.AccountNumber, Produto = a.Product, ContaProduto = SavingsProduct(call).Code, SaldoContabilistico = a.Balance, DataVencimento = a.OpenedOn.AddYears(1) })
                    .ToList(),
                More = "N"
            });
            MethodLayer.Add("ConsultaFinPoupanca", Access.Session, call =>
            {
                var product = SavingsProduct(call);
                return new
                {
                    Detalhe = new
                    {
                        N_Conta = call.Str("NrContaPoupanca"), Montante_Minimo_Abertura = product.Minimum, Montante_Maximo = product.Maximum, Retencao_De_Imposto = "28%",
                        Taxa_Fixa = new[] { new { Taxa_Anual_Nominal_Bruta = product.Rate.ToString("0.00"), Taxa_Anual_Nominal_Liquida = DepositMethods.Net(product.Rate).ToString("0.00") } },
                        Nome_Da_Caixa = "Banco", Nome_Fundo_Garantia = "Fundo de Garantia de Depósitos"
                    }
                };
            });
            MethodLayer.Add("AberturaPoupanca", Access.Session, call =>
            {
                var linked = call.OwnAccount(call.Str("DoAssociada"));
                if (call.State.SavingsPlans.Any(p => p.CustomerNumber == call.Subscription.CustomerNumber) || call.State.Accounts.Any(a => a.CustomerNumber == linked.CustomerNumber && a.Product == SavingsProduct(call).Name))
                    throw new BankError("SAVINGS_EXISTS", "Já tem uma conta poupança MyProject.");
                var account = new Account
                {
                    AccountNumber = call.State.NewAccountNumber('5'), CustomerNumber = linked.CustomerNumber, Product = SavingsProduct(call).Name, BranchCode = linked.BranchCode,
                    NickName = "MyProject", OpenedOn = DateTime.Today, OpenedInApp = true
                };
                call.State.Accounts.Add(account);
                return new { NrContaDepositoPrazo = account.AccountNumber };
            });
            MethodLayer.Add("CreateMyProject", Access.Session, call =>
            {
                var savings = call.OwnAccount(call.Str("SavingsAccountNumber"));
                var linked = call.OwnAccount(call.Str("AccountNumber"));
                if (savings.Product != SavingsProduct(call).Name || call.State.SavingsPlans.Any(p => p.CustomerNumber == call.Subscription.CustomerNumber))
                    throw new BankError("SAVINGS_EXISTS", "Já tem o MyProject ou a conta não é uma poupança MyProject.");
                var plan = new SavingsPlan { CustomerNumber = call.Subscription.CustomerNumber, SavingsAccount = savings.AccountNumber, LinkedAccount = linked.AccountNumber };
                call.State.SavingsPlans.Add(plan);
                if (call.Find("Goal") is JObject goal)
                    AddGoal(call, plan, goal);
                return new { SavingAccountId = savings.AccountNumber, Documents = Documents(SavingsProduct(call)) };
            });
            MethodLayer.Add("TransferenciaPP", Access.Session, call =>
            {
                var savings = Savings(call, call.Str("NrCtaPp"));
                var from = call.OwnAccount(call.Str("NrCtaContrapartida"));
                var amount = call.Dec("Montante");
                var fee = Ledger.Fee(call.State, "CA");
                Ledger.Check(from, amount, fee);
                Ledger.Post(call, from, amount, fee, "PP", "REFORCO POUPANCA", savings);
                return SavingsState(call, savings, from);
            });
            MethodLayer.Add("LevantamentoPP", Access.Session, call =>
            {
                var savings = Savings(call, call.Str("NrContaPp"));
                var to = call.OwnAccount(call.Str("NrDoAssociada"));
                var amount = call.Dec("Montante");
                Ledger.Check(savings, amount, (0m, 0m));
                call.Challenge();
                Ledger.Post(call, savings, amount, (0m, 0m), "PP", "LEVANTAMENTO POUPANCA", to);
                return new object();
            });
            MethodLayer.Add("LiquidacaoTotalPoupanca", Access.Session, call =>
            {
                var savings = Savings(call, call.Str("NrCtaPP"));
                var plan = call.State.SavingsPlans.FirstOrDefault(p => p.SavingsAccount == savings.AccountNumber);
                var to = call.OwnAccount(plan?.LinkedAccount ?? call.State.Accounts.First(a => a.CustomerNumber == savings.CustomerNumber && a.Preferred).AccountNumber);
                call.Challenge();
                if (savings.Balance > 0)
                    Ledger.Post(call, savings, savings.Balance, (0m, 0m), "PP", "LIQUIDACAO POUPANCA", to);
                plan?.Goals.ForEach(g => g.Balance = 0);
                call.State.Accounts.Remove(savings);
                return new { DataInicio = savings.OpenedOn };
            });
            MethodLayer.Add("CloseMyProject", Access.Session, call =>
            {
                var plan = Plan(call);
                if (call.State.Account(plan.SavingsAccount)?.Balance > 0)
                    throw new BankError("SAVINGS_NOT_EMPTY", "Liquide a conta poupança antes de sair do MyProject.");
                call.State.SavingsPlans.Remove(plan);
                return new object();
            });
            MethodLayer.Add("GetCategories", Access.Session, call => new { CategoryDto = call.State.GoalCategories.Select(c => new { Id = CategoryId(c), Type = c }).ToList() });
            MethodLayer.Add("CreateGoal", Access.Session, call =>
            {
                AddGoal(call, Plan(call), call.Input);
                return new object();
            });
            MethodLayer.Add("GetGoals", Access.Session, call =>
            {
                var plan = Plan(call);
                return new { SavingAccountId = plan.SavingsAccount, TotalBalance = call.State.Account(plan.SavingsAccount).Balance, Goals = plan.Goals.Select(Describe).ToList() };
            });
            MethodLayer.Add("GetGoalsVision", Access.Session, call =>
            {
                var plan = Plan(call);
                return new
                {
                    SavingsAccountId = plan.SavingsAccount, TotalBalance = call.State.Account(plan.SavingsAccount).Balance, GoalsCount = plan.Goals.Count, GoalsCountLimit = GoalsLimit,
                    Categories = plan.Goals.GroupBy(g => g.CategoryId).Select(g => new { Id = g.Key, Type = call.State.GoalCategories.FirstOrDefault(c => string.Equals(CategoryId(c).ToString(), g.Key, StringComparison.OrdinalIgnoreCase)), Balance = g.Sum(x => x.Balance) }).ToList()
                };
            });
            MethodLayer.Add("GetGoalDetail", Access.Session, call =>
            {
                var goal = Goal(call, call.Str("GoalId"));
                return new { Goal = Describe(goal), History = goal.History.OrderByDescending(h => h.Date).Select(h => new { h.Date, h.Amount, Type = h.Kind }).ToList() };
            });
            foreach (var name in new[] { "GetGoalPhoto", "GetGoalPhotoThumbnail" })
                MethodLayer.Add(name, Access.Session, call => new { GoalPhoto = Goal(call, call.Str("GoalId")).Photo });
            MethodLayer.Add("GetTransferGoalTargets", Access.Session, call =>
            {
                var goal = Goal(call, call.Str("GoalId"));
                return new { GoalIds = Plan(call).Goals.Where(g => g != goal).Select(g => g.Id).ToList() };
            });
            MethodLayer.Add("ReinforceGoals", Access.Session, call =>
            {
                var plan = Plan(call);
                var reinforcements = (call.Find("GoalReinforcementDto") as JArray ?? new JArray()).Select(r => (Goal: Goal(call, (string)r["GoalId"]), Amount: (decimal)r["Amount"])).ToList();
                if (reinforcements.Any(r => r.Amount <= 0))
                    throw new BankError("INVALID_AMOUNT", "O montante tem de ser positivo.");
                if (plan.Allocated + reinforcements.Sum(r => r.Amount) > call.State.Account(plan.SavingsAccount).Balance)
                    throw new BankError("INSUFFICIENT_FUNDS", "A conta poupança não tem saldo por distribuir que chegue.");
                reinforcements.ForEach(r => Move(r.Goal, r.Amount, "REFORCO"));
                return new object();
            });
            MethodLayer.Add("TransferGoalBalance", Access.Session, call =>
            {
                var source = Goal(call, call.Str("SourceGoalId"));
                var target = Goal(call, call.Str("TargetGoalId"));
                var amount = call.Find("TransferAmount")?.Type == JTokenType.Null ? source.Balance : call.Dec("TransferAmount");
                if (source == target || amount <= 0 || amount > source.Balance)
                    throw new BankError("INVALID_AMOUNT", "Montante a transferir inválido.");
                Move(source, -amount, "TRANSFERENCIA");
                Move(target, amount, "TRANSFERENCIA");
                return new object();
            });
            MethodLayer.Add("WithdrawFromGoal", Access.Session, call =>
            {
                Withdraw(call, call.Str("GoalId"), call.Dec("Amount"), call.Find("CloseGoal")?.ToObject<bool>() == true);
                return new object();
            });
            MethodLayer.Add("WithdrawFromGoals", Access.Session, call =>
            {
                foreach (var w in call.Find("GoalWithdrawDto") as JArray ?? new JArray())
                    Withdraw(call, (string)w["GoalId"], (decimal)w["Amount"], (bool?)w["CloseGoal"] == true);
                return new object();
            });
            MethodLayer.Add("CloseGoal", Access.Session, call =>
            {
                var goal = Goal(call, call.Str("Id"));
                if (goal.Balance > 0)
                    throw new BankError("GOAL_NOT_EMPTY", "Levante o saldo do objetivo antes de o fechar.");
                Plan(call).Goals.Remove(goal);
                return new object();
            });
            MethodLayer.Add("UpdateGoal", Access.Session, call =>
            {
                var goal = Goal(call, call.Str("Id"));
                goal.Name = call.Str("Name") ?? goal.Name;
                goal.CategoryId = call.Str("CategoryId") ?? goal.CategoryId;
                goal.Photo = call.Str("Base64Photo") ?? goal.Photo;
                if (call.Find("GoalSettings") is JObject settings)
                    Settle(goal, settings);
                return new object();
            });
            MethodLayer.Add("SyncAccount", Access.Session, call =>
            {
                var plan = Plan(call);
                var excess = plan.Allocated - call.State.Account(plan.SavingsAccount).Balance;
                foreach (var goal in plan.Goals.OrderByDescending(g => g.Balance).TakeWhile(_ => excess > 0))
                {
                    var taken = Math.Min(goal.Balance, excess);
                    Move(goal, -taken, "ACERTO");
                    excess -= taken;
                }
                return new { Result = true };
            });
        }

        static DepositProduct SavingsProduct(MethodCall call) => call.State.DepositProducts.First(p => p.Savings);

        static object Documents(DepositProduct product) => new[] { new { Id = "FIN-" + product.Code, Uri = "ConsultaFinPoupanca" }, new { Id = "CG-" + product.Code, Uri = "CAGetDocumentPDF" } };

        static SavingsPlan Plan(MethodCall call) =>
            call.State.SavingsPlans.FirstOrDefault(p => p.CustomerNumber == call.Subscription.CustomerNumber) ?? throw new BankError("NO_MYPROJECT", "Não aderiu ao MyProject.");

        static Account Savings(MethodCall call, string number)
        {
            var account = call.OwnAccount(number);
            if (account.Product != SavingsProduct(call).Name)
                throw new BankError("INVALID_ACCOUNT", "A conta não é uma poupança MyProject.");
            return account;
        }

        static Goal Goal(MethodCall call, string id) => Plan(call).Goals.FirstOrDefault(g => g.Id == id) ?? throw new BankError("INVALID_GOAL", "Objetivo inexistente.");

        /// <summary>The categories' ids are fixed: derived from their names.</summary>
        static Guid CategoryId(string name) => new Guid(MD5.HashData(Encoding.UTF8.GetBytes(name)));

        static void AddGoal(MethodCall call, SavingsPlan plan, JObject request)
        {
            string Field(string name) => (string)request.GetValue(name, StringComparison.OrdinalIgnoreCase);
            if (plan.Goals.Count >= GoalsLimit)
                throw new BankError("GOALS_LIMIT", "Atingiu o número máximo de objetivos.");
            if (string.IsNullOrWhiteSpace(Field("Name")))
                throw new BankError("INVALID_NAME", "Indique o nome do objetivo.");
            var initial = (decimal?)request.GetValue("InitialAmount", StringComparison.OrdinalIgnoreCase) ?? 0;
            if (initial < 0 || plan.Allocated + initial > call.State.Account(plan.SavingsAccount).Balance)
                throw new BankError("INSUFFICIENT_FUNDS", "A conta poupança não tem saldo por distribuir que chegue.");
            var goal = new Goal { Id = Guid.NewGuid().ToString(), Name = Field("Name"), CategoryId = Field("CategoryId"), Photo = Field("Base64Photo"), InitialAmount = initial };
            if (request.GetValue("GoalSettings", StringComparison.OrdinalIgnoreCase) is JObject settings)
                Settle(goal, settings);
            plan.Goals.Add(goal);
            if (initial > 0)
                Move(goal, initial, "CONSTITUICAO");
        }

        static void Settle(Goal goal, JObject settings)
        {
            var period = settings["IncrementPeriod"];
            goal.IncrementPeriod = period == null ? goal.IncrementPeriod : period.Type == JTokenType.String ? ((string)period).StartsWith("M", StringComparison.OrdinalIgnoreCase) ? 2 : ((string)period).StartsWith("W", StringComparison.OrdinalIgnoreCase) ? 1 : 0 : (int)period;
            goal.IncrementAmount = (decimal?)settings["IncrementAmount"];
            goal.IncrementDay = (int?)settings["IncrementDay"];
            goal.TargetAmount = (decimal?)settings["TargetAmount"];
            goal.TargetMonthSpan = (int?)settings["TargetMonthSpan"];
        }

        static void Move(Goal goal, decimal amount, string kind)
        {
            goal.Balance += amount;
            goal.History.Add(new GoalEntry { Date = DateTime.Now, Amount = amount, Kind = kind });
        }

        static void Withdraw(MethodCall call, string id, decimal amount, bool close)
        {
            var goal = Goal(call, id);
            if (amount < 0 || amount > goal.Balance)
                throw new BankError("INVALID_AMOUNT", "O objetivo não tem esse saldo.");
            Move(goal, -amount, "LEVANTAMENTO");
            if (close && goal.Balance == 0)
                Plan(call).Goals.Remove(goal);
        }

        static object Describe(Goal goal)
        {
            var target = goal.TargetAmount ?? 0;
            var due = goal.TargetMonthSpan == null ? (DateTime?)null : goal.Created.AddMonths(goal.TargetMonthSpan.Value);
            var next = goal.IncrementPeriod == 0 ? (DateTime?)null
                : goal.IncrementPeriod == 1 ? DateTime.Today.AddDays(7 - (int)DateTime.Today.DayOfWeek)
                : new DateTime(DateTime.Today.Year, DateTime.Today.Month, Math.Clamp(goal.IncrementDay ?? 1, 1, 28)) is var day && day < DateTime.Today ? day.AddMonths(1) : day;
            return new
            {
                goal.Id, goal.Name, goal.CategoryId, goal.Balance, CompletionRatio = target > 0 ? Math.Min(1, goal.Balance / target) : (decimal?)null,
                MissingAmount = target > 0 ? Math.Max(0, target - goal.Balance) : (decimal?)null, ScheduledReinforcementDate = next,
                RemainingMonths = due == null ? (int?)null : Math.Max(0, (due.Value.Year - DateTime.Today.Year) * 12 + due.Value.Month - DateTime.Today.Month),
                GoalSettings = new { goal.IncrementPeriod, goal.IncrementAmount, goal.IncrementDay, goal.TargetAmount, goal.TargetMonthSpan }
            };
        }

        static object SavingsState(MethodCall call, Account savings, Account linked)
        {
            var product = SavingsProduct(call);
            var address = call.Customer.Address;
            return new
            {
                NrCtaDoAssociada = linked.AccountNumber, SaldoDisponivel = savings.Balance, CodigoProduto = product.Code, TaxaJuro = product.Rate, CodigoRenovacao = "S", CodigoCapitalizacao = "S",
                PrazoVencimento = product.Units + product.TermType, DataVencimento = savings.OpenedOn.AddMonths(product.Units), NomeTitular = call.Customer.Name,
                LinhaMorada1 = address.Street, Localidade = address.Locality, CodigoPostal = address.PostalCode, Pais = address.Country, MoedaConta = "EUR",
                SaldoContabilisticoFinal = savings.Balance, DescricaoProduto = product.Name, DataInicio = savings.OpenedOn, IndConstituicaoReforco = "R"
            };
        }
    }
}
