// Stands in for the bank's servers: the records of the products beyond the current account (cards and their accounts,
// MyProject savings goals, pre-approved credit and loans, term deposits, funds, teen subscriptions, 3-D Secure
// authorisations, the App2App keys), seeded from bankdata.products.json beside bankdata.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Newtonsoft.Json;

namespace BankServer
{
    public partial class BankState
    {
        public List<SavingsPlan> SavingsPlans = new List<SavingsPlan>();
        public List<string> GoalCategories = new List<string>();
        public List<DepositProduct> DepositProducts = new List<DepositProduct>();
        public List<TermDeposit> Deposits = new List<TermDeposit>();
        public Dictionary<string, decimal> PreApprovedLimits = new Dictionary<string, decimal>();
        public List<Loan> Loans = new List<Loan>();
        public List<Fund> Funds = new List<Fund>();
        public List<TeenClient> TeenClients = new List<TeenClient>();
        public List<TeenSubscription> TeenSubscriptions = new List<TeenSubscription>();
        public List<SecureAuthorisation> SecureAuthorisations = new List<SecureAuthorisation>();
        public Dictionary<string, string> SecurePins = new Dictionary<string, string>();
        public List<CardPinRequest> CardPinRequests = new List<CardPinRequest>();
        [JsonIgnore] public Dictionary<long, CreditSimulation> Simulations = new Dictionary<long, CreditSimulation>();
        /// <summary>The AES keys handed out per subscription (the app's or a teen's), hex, with their expiry.</summary>
        [JsonIgnore] public Dictionary<string, (string Key, DateTime Expiry)> SubscriptionAesKeys = new Dictionary<string, (string, DateTime)>();
        [JsonIgnore] public List<string> WalletDevices = new List<string>();
        /// <summary>The key the server encrypts App2App tokens under and signs its identity tokens with; never leaves it.</summary>
        [JsonIgnore] public byte[] App2AppKey = RandomNumberGenerator.GetBytes(32);

        /// <summary>The products' seed, from the file beside the bank's data, laid over it (lists are added to).</summary>
        BankState WithProducts(string file)
        {
            var products = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(file ?? DefaultDataFile)), "bankdata.products.json");
            if (File.Exists(products))
                JsonConvert.PopulateObject(File.ReadAllText(products), this);
            return this;
        }

        /// <summary>A card by its number, or the newest card on a card account.</summary>
        public Card Card(string number) => Cards.FirstOrDefault(c => c.CardNumber == number) ?? Cards.LastOrDefault(c => c.Account.AccountNumber == number);

        /// <summary>The card account an MB entity and reference pay into (card payment by reference, prepaid top-up).</summary>
        public Account ReferenceAccount(string entity, string reference) =>
            Cards.FirstOrDefault(c => c.MbEntity != null && c.MbEntity == entity && c.MbReference == reference)?.Account;

        public string NewAccountNumber(char first) => first + (Accounts.Count + Cards.Count + Deposits.Count + Loans.Count + 1).ToString().PadLeft(10, '0');

        /// <summary>A 16-digit card number of the prefix given, with its Luhn check digit.</summary>
        public string NewCardNumber(string prefix)
        {
            var body = prefix + (Cards.Count + 1).ToString().PadLeft(15 - prefix.Length, '0');
            var sum = body.Reverse().Select((c, i) => { var d = (c - '0') * (i % 2 == 0 ? 2 : 1); return d > 9 ? d - 9 : d; }).Sum();
            return body + (10 - sum % 10) % 10;
        }
    }

    /// <summary>
    /// A card. Credit and prepaid cards keep their money in a card account whose balance is what is still available
    /// (limit less debt); credit cards have an instalment account beside it, kept the same way.
    /// </summary>
    public partial class Card
    {
        public string CardAccountNumber, Situation = "02", VirtualNumber, PaymentMethod = "100", Pin, HolderName;
        public DateTime StartDate = DateTime.Today.AddYears(-1), ExpiryDate = DateTime.Today.AddYears(3);
        public bool Virtual, TokenisationStarted, TokenisationDone, Ecommerce = true;
        public decimal InstalmentLimit, InstalmentDebt;
        public List<Movement> Movements = new List<Movement>();
        public List<CardCampaign> Campaigns = new List<CardCampaign>();
        decimal debt;
        Account account, instalments;

        /// <summary>Credit and prepaid cards are paid into (or topped up) by MB reference: the bank's card entity and the card account.</summary>
        public const string CardEntity = "10500";
        [JsonIgnore] public string MbEntity => Type == "D" ? null : CardEntity;
        [JsonIgnore] public string MbReference => Type == "D" ? null : Account.AccountNumber.Substring(Account.AccountNumber.Length - 9);

        public decimal Debt
        {
            get => Type == "D" || account == null ? debt : Limit - account.Balance;
            set { debt = value; if (account != null) account.Balance = Limit - value; }
        }

        [JsonIgnore]
        public Account Account => account ??= new Account
        {
            AccountNumber = CardAccountNumber ?? "9" + CardNumber.Substring(CardNumber.Length - 10), CustomerNumber = CustomerNumber, Product = "Conta Cartão",
            BranchCode = "0000", Balance = Limit - debt, Movements = Movements
        };

        [JsonIgnore]
        public Account InstalmentAccount => instalments ??= new Account
        {
            AccountNumber = "8" + CardNumber.Substring(CardNumber.Length - 10), CustomerNumber = CustomerNumber, Product = "Conta Prestações",
            BranchCode = "0000", Balance = InstalmentLimit - InstalmentDebt
        };

        /// <summary>A replacement card carries on its predecessor's accounts.</summary>
        public void TakeOver(Card old)
        {
            account = old.Account;
            instalments = old.InstalmentAccount;
            Movements = old.Movements;
        }

        [JsonIgnore] public decimal InstalmentOwed => InstalmentLimit - InstalmentAccount.Balance;
    }

    public class CardCampaign
    {
        public string Name, Account;
        public DateTime Start, End;
        public decimal Total, Debt, Instalment;
    }

    public class CardPinRequest
    {
        public string SubscriptionId, CardNumber, Token;
        public DateTime Date;
    }

    /// <summary>A customer's MyProject: a savings account whose balance is shared out among goals.</summary>
    public class SavingsPlan
    {
        public string CustomerNumber, SavingsAccount, LinkedAccount;
        public List<Goal> Goals = new List<Goal>();
        [JsonIgnore] public decimal Allocated => Goals.Sum(g => g.Balance);
    }

    public class Goal
    {
        public string Id, Name, CategoryId, Photo;
        public decimal Balance, InitialAmount;
        public int IncrementPeriod;
        public decimal? IncrementAmount, TargetAmount;
        public int? IncrementDay, TargetMonthSpan;
        public DateTime Created = DateTime.Today;
        public List<GoalEntry> History = new List<GoalEntry>();
    }

    public class GoalEntry
    {
        public DateTime Date;
        public decimal Amount;
        public string Kind;
    }

    public class DepositProduct
    {
        public string Code, Name, TermType = "M";
        public int Units;
        public decimal Rate, Minimum, Maximum;
        public bool Savings;
    }

    /// <summary>A term deposit: its account (kept apart from the current accounts) and its terms.</summary>
    public class TermDeposit
    {
        public Account Account;
        public string Product, LinkedAccount, Renewal, Capitalisation;
        public decimal Rate, MinimumBalance;
        public DateTime Maturity;
    }

    public class CreditSimulation
    {
        public long Id;
        public string CustomerNumber;
        public decimal Amount, Rate, Instalment, Total;
        public int Term;
        public long ProposalId;
    }

    /// <summary>A loan: its account's balance is minus the capital owed.</summary>
    public class Loan
    {
        public Account Account;
        public string LinkedAccount, Purpose, State = "ACTIVE";
        public decimal Amount, Rate, Instalment;
        public int Term;
        public long ProposalId;
        [JsonIgnore] public decimal Debt => -Account.Balance;
    }

    public class Fund
    {
        public string Code, Name, Type, Currency = "EUR";
        public decimal Quote, Minimum, Yield;
    }

    public class TeenClient
    {
        public string ClientNumber, ParentCustomerNumber, Name, CardNumber, BirthDate, Email, Phone, Pin, PendingEmail, PendingEmailCode, PendingPhone, PendingPhoneCode;
        public bool GeneralConditionsAccepted;
    }

    public class TeenSubscription
    {
        /// <summary>PENDING until the teen's app is activated, INSIDE_GR8 while enabled, ACTIVE while disabled, INVALID once cancelled.</summary>
        public string Id, ClientNumber, CardNumber, State = "PENDING", Pin, ActivationCode;
        public Dictionary<int, bool> Permissions = new Dictionary<int, bool> { [1] = true, [2] = true, [3] = false };
    }

    /// <summary>A 3-D Secure online purchase waiting for the card holder's MB WAY authorisation.</summary>
    public class SecureAuthorisation
    {
        public string CardNumber, OperationCode, Merchant, State = "PENDING";
        public decimal Amount;
        public DateTime Date;
    }
}
