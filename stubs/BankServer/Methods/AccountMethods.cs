// Stands in for the bank's servers: the customer's accounts, balances, movements, integrated position and client data.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

namespace BankServer
{
    static class AccountMethods
    {
        public static void Register()
        {
            MethodLayer.Add("CAConsultaContasAssociadas", Access.Session, AssociatedAccounts);
            MethodLayer.Add("CAConsultaSaldo", Access.Session, Balance);
            MethodLayer.Add("CAConsultaNib", Access.Session, call =>
            {
                var account = call.OwnAccount(call.Str("AccountNumber"));
                return new { BIC = "CAGDPTPL", CodTitularidade = "1", IBAN = account.Iban, NIB = account.Nib, NAM = call.Customer.Name };
            });
            MethodLayer.Add("CAConsultaMovimentos", Access.Session, Movements);
            MethodLayer.Add("CAConsultaNMovimentos", Access.Session, Movements);
            MethodLayer.Add("CAConsultarPosicaoIntegrada", Access.Session, IntegratedPosition);
            MethodLayer.Add("CAContasTitulosNrAdesao", Access.Session, call =>
            {
                var total = call.State.Products.Where(p => p.CustomerNumber == call.Subscription.CustomerNumber && p.Type == "Bolsa").Sum(p => p.Balance);
                return new { HasBolsa = total > 0, TotalBolsa = total };
            });
            MethodLayer.Add("CAListaProdutos", Access.Session, call =>
            {
                var customer = call.State.Customers.FirstOrDefault(c => c.Nif == call.Str("NIF")) ?? call.Customer;
                return new
                {
                    Produtos = call.State.Products.Where(p => p.CustomerNumber == customer.CustomerNumber && p.PolicyType != null)
                        .Select(p => new { p.Code, Descricao = p.Name, CodigoTipoApolice = p.PolicyType, Saldo = p.Balance }).ToArray()
                };
            });
            MethodLayer.Add("AlertasValidacaoDocumentos", Access.Session, call => new
            {
                ListaAlertas = call.Customer.DocumentValidUntil < DateTime.Today.AddDays(60)
                    ? new[] { new { ListaMensagens = new[] { new { CodigoMensagem = call.Customer.DocumentValidUntil < DateTime.Today
                        ? "O seu documento de identificação expirou." : "O seu documento de identificação expira em breve." } } } }
                    : new object[0]
            });
            MethodLayer.Add("ConsultaDadosClienteSaf", Access.Session, ClientData);
            MethodLayer.Add("ConsultaMorada", Access.Session, call =>
            {
                var account = OwnAccount(call, call.Str("conta"));
                var address = call.Customer.Address;
                return new
                {
                    contaProduto = account.Product, descricaoProduto = account.Product, numeroConta = account.AccountNumber,
                    moradaLinha1 = address.Street, moradaLinha2 = "", localidade = address.Locality, codigoPostal = address.PostalCode, pais = address.Country
                };
            });
            MethodLayer.Add("ConsultaConsentimentosCliente", Access.Session, call => new
            {
                NrCliente = call.Customer.CustomerNumber,
                ProdutosNaoSimilares = Flag(call.Customer.Consents.GetValueOrDefault("ProdutosNaoSimilares")),
                ProdutosDeTerceiros = Flag(call.Customer.Consents.GetValueOrDefault("ProdutosDeTerceiros"))
            });
            MethodLayer.Add("AlteracaoConsentimentosCliente", Access.Session, call =>
            {
                foreach (var consent in new[] { "ProdutosNaoSimilares", "ProdutosDeTerceiros" })
                    call.Customer.Consents[consent] = call.Str(consent) == "1";
                return new { NrCliente = call.Customer.CustomerNumber };
            });
            MethodLayer.Add("SetClientEmail", Access.Session, call => { call.Customer.PendingEmail = call.Str("Email"); call.Customer.PendingEmailCode = SendCode(call.Customer.PendingEmail); return null; });
            MethodLayer.Add("ConfirmClientEmail", Access.Session, call =>
            {
                var customer = call.Customer;
                var verified = customer.PendingEmailCode != null && customer.PendingEmailCode == call.Str("EmailToken");
                if (verified)
                    (customer.Email, customer.PendingEmail, customer.PendingEmailCode) = (customer.PendingEmail, null, null);
                return new { EmailVerified = verified };
            });
            MethodLayer.Add("SetClientMobilePhone", Access.Session, call => { call.Customer.PendingPhone = call.Str("MobilePhone"); call.Customer.PendingPhoneCode = SendCode(call.Customer.PendingPhone); return null; });
            MethodLayer.Add("ConfirmClientMobilePhone", Access.Session, call =>
            {
                var customer = call.Customer;
                var verified = customer.PendingPhoneCode != null && customer.PendingPhoneCode == call.Str("MobilePhoneToken");
                if (verified)
                    (customer.MobilePhone, customer.PendingPhone, customer.PendingPhoneCode) = (customer.PendingPhone, null, null);
                return new { MobilePhoneVerified = verified };
            });
        }

        public static string Flag(bool value) => value ? "1" : "0";

        public static string SendCode(string to, int digits = 6)
        {
            var code = RandomNumberGenerator.GetInt32((int)Math.Pow(10, digits - 1), (int)Math.Pow(10, digits)).ToString();
            Console.WriteLine($"Validation code for {to}: {code}");
            return code;
        }

        static object AssociatedAccounts(MethodCall call)
        {
            var customer = call.Customer;
            var state = call.State;
            return new
            {
                CustomerBranchOffice = customer.BranchCode,
                CustomerName = customer.Name,
                CustomerNumber = customer.CustomerNumber,
                CustomerTitle = customer.Title,
                customer.Nif,
                Alerts = new object[0],
                ContasList = state.Accounts.Where(a => a.CustomerNumber == customer.CustomerNumber && a.Kind != "DP" && !a.Closed).Select(a => new
                {
                    a.AccountNumber,
                    a.NickName,
                    DescProduto = a.Product,
                    DescBalcao = state.Branches.FirstOrDefault(b => b.Code == a.BranchCode)?.Name,
                    PrimeiroTitular = customer.Name,
                    DigiSit = "0",
                    CondicaoActivacao = "0",
                    ContaProdutoSMB = a.Product,
                    ContaPreferencial = Flag(a.Preferred),
                    ContaAbertaAlriTo = Flag(a.OpenedInApp),
                    DataAberturaConta = a.OpenedOn.ToString("yyyy-MM-dd"),
                    DepositoEfectuado = Flag(a.Balance > 0 || a.Movements.Count > 0),
                    ContaBloqueada = "0",
                    CodigoCaixa = BankState.BankCode,
                    CodigoBalcao = a.BranchCode
                }).ToArray(),
                ClienteAbertoAlriTo = Flag(customer.OpenedInApp),
                DataAberturaCliente = customer.OpenedOn.ToString("yyyy-MM-dd"),
                ClienteComCartoes = Flag(state.Cards.Any(c => c.CustomerNumber == customer.CustomerNumber)),
                dataNascimento = customer.BirthDate.ToString("yyyy-MM-dd")
            };
        }

        /// <summary>An account of the customer; a prepaid card's own account holds the card's money (its negative debt) and movements.</summary>
        static Account OwnAccount(MethodCall call, string number) =>
            call.State.Cards.FirstOrDefault(c => c.Type == "P" && c.AccountNumber == number && c.CustomerNumber == call.Subscription.CustomerNumber) is Card card
                ? new Account { AccountNumber = number, Product = card.Name, Balance = -card.Debt, Movements = card.Movements.Select(m => new Movement { OperationDate = m.Date, ValueDate = m.Date, Amount = m.Amount, DC = m.DC == "C" ? "1" : "0", Description = m.Description }).ToList() }
                : call.OwnAccount(number);

        static object Balance(MethodCall call)
        {
            var account = OwnAccount(call, call.Str("AccountNumber"));
            var pending = call.State.Cards.Where(c => c.AccountNumber == account.AccountNumber && c.Type == "D").Sum(c => c.Debt);
            return new
            {
                accountingBalance = account.Balance,
                authorizedBalance = account.Balance - pending,
                availableBalance = account.Balance - pending,
                firstAccountOwnerName = call.Customer.Name,
                pendingChargeTotal = pending
            };
        }

        /// <summary>The movements between the dates given, oldest first (the app reverses them to show); without dates, the last twenty.</summary>
        static object Movements(MethodCall call)
        {
            var account = OwnAccount(call, call.Str("accountNumber"));
            var start = call.Date("startDate");
            var end = call.Date("endDate");
            var movements = account.Movements.Where(m => (start == null || m.OperationDate.Date >= start.Value.Date) && (end == null || m.OperationDate.Date <= end.Value.Date))
                .OrderBy(m => m.OperationDate).TakeLast(start == null && end == null ? 20 : int.MaxValue);
            return new
            {
                Header = new { accountNumber = account.AccountNumber, firstAccountOwnerName = call.Customer.Name },
                OperationDetails = movements.Select(m => new
                {
                    amount = m.Amount, balanceAfterOperation = m.BalanceAfterOperation, beneficiaryName = m.BeneficiaryName, m.DC,
                    description = m.Description, description1 = m.Type, description2 = m.TransactionId, detailedDescription = m.Description,
                    operationDate = m.OperationDate, payerName = m.PayerName, payerNib = m.PayerNib, reference = m.Reference, valueDate = m.ValueDate
                }).ToArray()
            };
        }

        /// <summary>Deposits (class D, by kind of account) against liabilities (class L: the credit cards' debt and the loans).</summary>
        static object IntegratedPosition(MethodCall call)
        {
            var number = call.Subscription.CustomerNumber;
            var deposits = call.State.Accounts.Where(a => a.CustomerNumber == number && !a.Closed && a.Kind != "CCO").GroupBy(a => a.Kind)
                .Select(g => (Group: g.Key, Total: g.Sum(a => a.Balance))).ToList();
            var cardDebt = call.State.Cards.Where(c => c.CustomerNumber == number && c.Type == "C").Sum(c => c.Debt + c.InstalmentDebt);
            var loans = call.State.Accounts.Where(a => a.CustomerNumber == number && !a.Closed && a.Kind == "CCO").Sum(a => a.Balance);
            var debt = cardDebt + loans;
            var totalDeposits = deposits.Sum(d => d.Total);
            var contas = deposits.Select(d => new { CodigoClasse = "D", CodigoGrupo = d.Group, SaldoTotal = d.Total, Percentagem = totalDeposits == 0 ? 0 : d.Total / totalDeposits * 100 }).ToList();
            foreach (var (group, total) in new[] { ("CC", cardDebt), ("CCO", loans) }.Where(l => l.Item2 > 0))
                contas.Add(new { CodigoClasse = "L", CodigoGrupo = group, SaldoTotal = total, Percentagem = total / debt * 100 });
            return new { TotalDepositos = totalDeposits, TotalResponsabilidades = debt, Contas = contas };
        }

        static object ClientData(MethodCall call)
        {
            var customer = call.Customer;
            var branch = call.State.Branches.FirstOrDefault(b => b.Code == customer.BranchCode);
            return new
            {
                clientName = customer.Name, clientTitle = customer.Title, addressLine1 = customer.Address.Street, addressLine2 = "",
                location = customer.Address.Locality, zipCode = customer.Address.PostalCode, addressCountry = customer.Address.Country,
                homePhone = "", businessPhone = "", email = customer.Email, mobilePhone = customer.MobilePhone,
                dateOfBirth = customer.BirthDate.ToString("yyyy-MM-dd"), customerBranchOffice = customer.BranchCode, tellerBranchOffice = customer.BranchCode,
                requestSubscriptionId = call.Str("RequestSubscriptionId") ?? call.Subscription.SubscriptionId, branch = branch?.Name, digiSit = "0",
                condicoesGeraisAprovadas = Flag(customer.GeneralConditionsAccepted)
            };
        }
    }
}
