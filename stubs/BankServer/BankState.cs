// Stands in for the bank's servers: the bank's own records (customers, subscriptions, accounts, cards, payees),
// kept in memory and seeded from bankdata.json beside the server (the language files from languages.json).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace BankServer
{
    public class BankState
    {
        public const string BankCode = "0045";

        public List<Customer> Customers = new List<Customer>();
        public List<Subscription> Subscriptions = new List<Subscription>();
        public List<Account> Accounts = new List<Account>();
        public List<Card> Cards = new List<Card>();
        public List<PaymentEntity> PaymentEntities = new List<PaymentEntity>();
        public List<DucReference> DucReferences = new List<DucReference>();
        public Dictionary<string, string> SibalDescriptions = new Dictionary<string, string>();
        public List<InsuredPerson> SocialSecurity = new List<InsuredPerson>();
        public List<MobileOperator> MobileOperators = new List<MobileOperator>();
        public List<Branch> Branches = new List<Branch>();
        public List<Product> Products = new List<Product>();
        public List<DepositProduct> DepositProducts = new List<DepositProduct>();
        public List<SavingsProject> SavingsProjects = new List<SavingsProject>();
        public List<Teen> Teens = new List<Teen>();
        public List<SecureAuthorisation> SecureAuthorisations = new List<SecureAuthorisation>();
        public List<Fund> Funds = new List<Fund>();
        public string App2AppKey = "";
        [JsonIgnore] public byte[] IdentityKey = System.Security.Cryptography.RandomNumberGenerator.GetBytes(32);
        public Dictionary<string, decimal> PreApprovedCredit = new Dictionary<string, decimal>();
        public CreditTerms Credit = new CreditTerms();
        [JsonIgnore] public Dictionary<long, CreditSimulation> CreditSimulations = new Dictionary<long, CreditSimulation>();
        public Dictionary<string, string> GoalCategories = new Dictionary<string, string>();
        public Dictionary<string, decimal> Commissions = new Dictionary<string, decimal>();
        public Dictionary<string, List<string>> ReferenceLists = new Dictionary<string, List<string>>();
        public List<string> UnavailableOperations = new List<string>();
        public string MinimumAppVersion = "1.0.0", Disclaimer = "";
        public List<string> GeneralConditions = new List<string>();
        /// <summary>The documents served at /content/documents/{name}.pdf: the title, then the lines.</summary>
        public Dictionary<string, List<string>> Documents = new Dictionary<string, List<string>>();
        public List<Campaign> Campaigns = new List<Campaign>();
        public List<CardResource> CardResources = new List<CardResource>();
        public Dictionary<string, LanguageFile> Languages = new Dictionary<string, LanguageFile>();
        public List<Transaction> Transactions = new List<Transaction>();
        public List<PreProcessedOperation> PreProcessedOperations = new List<PreProcessedOperation>();
        public List<Beneficiary> Beneficiaries = new List<Beneficiary>();
        [JsonIgnore] public Dictionary<long, byte[]> SavedDocuments = new Dictionary<long, byte[]>();

        [JsonIgnore] public Dictionary<string, Session> Sessions = new Dictionary<string, Session>();
        public List<Citizen> Citizens = new List<Citizen>();
        [JsonIgnore] public Dictionary<string, OpeningProcess> OpeningProcesses = new Dictionary<string, OpeningProcess>();
        [JsonIgnore] public HashSet<string> OpeningTokens = new HashSet<string>();
        [JsonIgnore] public Dictionary<string, Citizen> AmaTokens = new Dictionary<string, Citizen>();
        [JsonIgnore] public System.Security.Cryptography.RSA WalletKey = System.Security.Cryptography.RSA.Create(2048);
        /// <summary>The device handles registered for notifications (RegistarDispositivo), with their subscription.</summary>
        [JsonIgnore] public Dictionary<string, string> RegisteredDevices = new Dictionary<string, string>();
        /// <summary>The push messages waiting for each device handle, answered once at GET /push/{handle}.</summary>
        [JsonIgnore] public Dictionary<string, List<object>> PushMessages = new Dictionary<string, List<object>>();
        [JsonIgnore] public TimeSpan SessionTimeout = TimeSpan.FromMinutes(10);

        public static string DefaultDataFile => Path.Combine(AppContext.BaseDirectory, "bankdata.json");

        public static BankState Load(string file = null)
        {
            file ??= DefaultDataFile;
            var state = JsonConvert.DeserializeObject<BankState>(File.ReadAllText(file));
            // The language files (texts by section, a file a language) lie in languages.json beside the data file.
            state.Languages = JsonConvert.DeserializeObject<Dictionary<string, LanguageFile>>(File.ReadAllText(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(file)), "languages.json")));
            return state;
        }

        public Subscription Subscription(string id) => Subscriptions.FirstOrDefault(s => s.SubscriptionId == id);
        public Customer Customer(string number) => Customers.FirstOrDefault(c => c.CustomerNumber == number);
        public Account Account(string number) => Accounts.FirstOrDefault(a => a.AccountNumber == number);
        public Account AccountByNib(string nib)
        {
            var digits = new string((nib ?? "").Where(char.IsDigit).ToArray());
            if (digits.Length == 23 && (nib ?? "").Trim().StartsWith("PT", StringComparison.OrdinalIgnoreCase))
                digits = digits.Substring(2);
            return Accounts.FirstOrDefault(a => a.Nib == digits);
        }
    }

    public class Customer
    {
        public string CustomerNumber, Name, Title, Nif, Email, MobilePhone, BranchCode;
        public DateTime BirthDate, OpenedOn, DocumentValidUntil = DateTime.MaxValue;
        public bool OpenedInApp;
        public Address Address = new Address();
        public Dictionary<string, bool> Consents = new Dictionary<string, bool>();
        public string PendingEmail, PendingEmailCode, PendingPhone, PendingPhoneCode;
        public bool GeneralConditionsAccepted;
    }

    public class Address
    {
        public string Street, PostalCode, Locality, Country = "PT";
    }

    public class Subscription
    {
        public string SubscriptionId, CustomerNumber, SmsCode, State = "ACTIVE";
        public Dictionary<int, string> MatrixCard = new Dictionary<int, string>();
        public string Pin, DeviceId, DeviceUID, PendingDeviceId;
        public DeviceDetails Device;
        public bool ContractSigned;
        public string SecurePin, AesKey;
        public DateTime AesKeyExpiry;
        public Dictionary<string, string> SecureOperations = new Dictionary<string, string>();
        [JsonIgnore] public int[] PendingChallenge;
    }

    public class DeviceDetails
    {
        public string DeviceId, Brand, Model, SoftwareVersion, OperatingSystem, LanguageVersion;
    }

    public class Session
    {
        public string SessionId, SubscriptionId;
        public byte[] Key;
        public DateTime LastUse;
    }

    /// <summary>
    /// An account: Kind DO (current), SAV (savings), DP (term deposit, with its product's rate and term and its linked current account)
    /// or CCO (a personal loan: Balance is the capital owed, Instalment the monthly payment).
    /// </summary>
    public class Account
    {
        public string AccountNumber, CustomerNumber, Product, BranchCode, NickName, Kind = "DO", ProductCode, LinkedAccount, Renewal, Capitalisation;
        public decimal Balance, Rate, MinimumBalance, Instalment;
        public int Units;
        public DateTime OpenedOn;
        public DateTime? Maturity;
        public bool OpenedInApp, Preferred, Closed;
        public List<Movement> Movements = new List<Movement>();

        /// <summary>Bank, branch, 11-digit account and the two check digits (ISO 7064 mod 97-10).</summary>
        public string Nib
        {
            get
            {
                var body = BankState.BankCode + BranchCode + AccountNumber.PadLeft(11, '0');
                var check = 98 - (int)(decimal.Parse(body + "00") % 97);
                return body + check.ToString("00");
            }
        }

        public string Iban => "PT50" + Nib;
    }

    public class Movement
    {
        public DateTime OperationDate, ValueDate;
        public decimal Amount, BalanceAfterOperation;
        public string DC, Description, Type, Reference, PayerName, PayerNib, BeneficiaryName, TransactionId;
    }

    /// <summary>
    /// A card (Type D debit, C credit, P prepaid, V virtual); credit and prepaid cards have a card account (a prepaid card's balance is its
    /// negative debt), a credit card also an instalment account and a payment mode.
    /// </summary>
    public class Card
    {
        public string CardNumber, CardAccount, AccountNumber, CustomerNumber, Name, Type, Status = "ACTIVE", PaymentMode = "100%", InstalmentAccount, Pin;
        public decimal Limit, Debt, InstalmentDebt;
        public DateTime ValidUntil = DateTime.Today.AddYears(3);
        public List<CardMovement> Movements = new List<CardMovement>();
        public List<CardCampaign> Campaigns = new List<CardCampaign>();
        public Dictionary<string, string> Controls = new Dictionary<string, string>();
        public List<string> PinRequests = new List<string>();
        [JsonIgnore] public string PendingPinCode;
        public string Cvv = "000";
        public Dictionary<string, string> WalletTokens = new Dictionary<string, string>();
    }

    public class CardMovement
    {
        public DateTime Date;
        public string DC, Description;
        public decimal Amount;
    }

    public class CardCampaign
    {
        public string Name, Account;
        public DateTime Start, End;
        public decimal Total, Debt, Instalment;
    }

    public class PaymentEntity
    {
        public string Entity, Name;
    }

    public class DucReference
    {
        public string Reference, SibalCode, TaxpayerNif;
        public decimal Amount;
        public bool Paid;
    }

    public class InsuredPerson
    {
        public string Niss, Name;
    }

    public class MobileOperator
    {
        public string Code, Name, Entity;
        public List<decimal> Amounts = new List<decimal>();
    }

    public class Branch
    {
        public string Code, Name, Street, PostalCode, Locality, Phone;
        public double Latitude, Longitude;
    }

    /// <summary>A term-deposit product, or (Savings) a savings-account product.</summary>
    public class DepositProduct
    {
        public string Code, Description, TermDescription;
        public int Units;
        public decimal Rate, Minimum, Maximum, MinimumBalance;
        public bool Reinforcement, Savings, Days;

        /// <summary>When a deposit of this product made on the day matures: its units are days or months.</summary>
        public DateTime Maturity(DateTime day) => Days ? day.AddDays(Units) : day.AddMonths(Units);
    }

    /// <summary>The pre-approved personal credit's terms: nominal rate, amount and term bounds, opening fee, early-repayment fee.</summary>
    public class CreditTerms
    {
        public decimal Rate = 7.5m, MinAmount = 500, MaxAmount = 15000, OpeningFee = 50, EarlyRepaymentRate = 0.5m;
        public int MinTerm = 6, MaxTerm = 84, RevocationDays = 14;
    }

    public class CreditSimulation
    {
        public long Id, ProposalId;
        public string CustomerNumber, Account, Destination;
        public decimal Amount, Instalment, Rate, Fee;
        public int Term;
        public bool Hired;
    }

    /// <summary>A teen client under a parent customer, with the subscription the parent manages for them.</summary>
    public class Teen
    {
        public string ClientNumber, Name, Email, Phone, ParentCustomerNumber, CardNumber, SubscriptionId, Pin, PendingEmail, PendingEmailCode, PendingPhone, PendingPhoneCode;
        public DateTime BirthDate;
        public bool GeneralConditionsAccepted;
        public Dictionary<int, bool> Permissions = new Dictionary<int, bool>();
    }

    public class Fund
    {
        public string Code, Name, Type;
        public decimal Price, MinimumSubscription, AnnualReturn, SubscriptionFee;
    }

    /// <summary>MyProject: a savings account split into goals.</summary>
    /// <summary>An online card purchase (3-D Secure) waiting for the holder's MB WAY authorisation; the MB WAY side knows it by its code past the first ten characters.</summary>
    public class SecureAuthorisation
    {
        public string CardNumber, OperationCode, Merchant, State = "PENDING";
        public decimal Amount;
        public DateTime Date;
    }

    public class SavingsProject
    {
        public string CustomerNumber, SavingsAccount, CurrentAccount;
        public List<Goal> Goals = new List<Goal>();
    }

    public class Goal
    {
        public string Id, Name, CategoryId, Photo;
        public decimal Balance;
        public bool Closed;
        public DateTime CreatedOn;
        public Newtonsoft.Json.Linq.JObject Settings;
        public List<Movement> History = new List<Movement>();
    }

    public class Campaign
    {
        public string Name, Url;
        public DateTime Inicio, Fim;
    }

    public class CardResource
    {
        public string Key, AditionalName, Description;
        public decimal CommissionValue;
        public bool IsEligible;
        public Newtonsoft.Json.Linq.JArray Sections;
    }

    /// <summary>A language file: its Windows language code (2070 Portuguese, 2057 English), version and text resources.</summary>
    public class LanguageFile
    {
        public int Code, Version;
        public string Description;
        public Dictionary<string, Dictionary<string, string>> Texts = new Dictionary<string, Dictionary<string, string>>();
    }

    /// <summary>A fund holding (PolicyType 0) or an insurance policy (PolicyType 1) of a customer.</summary>
    public class Product
    {
        public string Code, Name, Type, CustomerNumber, PolicyType, Periodicity, InsuredObject;
        public decimal Balance, Premium;
        public DateTime StartDate;
    }

    public class Transaction
    {
        public string TransactionId, Kind, SubscriptionId, FromAccount, ToAccount, ToName, Description, Reference, Entity, WebMethodName, Body;
        public decimal Amount, Commission, Tax;
        public DateTime Date;
    }

    /// <summary>A payee the customer keeps in home banking: Type Account (Data is a NIB) or CAAccountNumber (Data is an account of this bank).</summary>
    public class Beneficiary
    {
        public int Id;
        public string SubscriptionId, Type, Data, Name, Email, Phone, Address;
        public DateTime CreationDate;
    }

    /// <summary>An operation prepared in another channel: a template (a beneficiary, a frequent payment) or one waiting to run.</summary>
    public class PreProcessedOperation
    {
        public string ReferenceNumber, SubscriptionId, TemplateId, FriendlyName;
        public bool IsTemplate;
        public decimal DefaultAmount;
        public DateTime CreationDate, EndDate = DateTime.MaxValue, LastExecutionDate;
        public int ExecutionCount;
        public Newtonsoft.Json.Linq.JObject TransactionBody;
    }

    public class OpeningProcess
    {
        public string ProcessId, DeviceId, Email, EmailCode, MobileCode, Pin, Password, SmsToken;
        public OpeningStatus Status = OpeningStatus.NotStarted;
        public bool EmailVerified;
        public Citizen Citizen;
        public Dictionary<string, Newtonsoft.Json.Linq.JToken> Steps = new Dictionary<string, Newtonsoft.Json.Linq.JToken>();
        public string CustomerNumber, AccountNumber, SubscriptionId;
    }

    /// <summary>A holder of the digital ID, as the identity provider knows them.</summary>
    public class Citizen
    {
        public string Nif, Pin, Name, Surname, Genre, Nationality, BirthPlace, DocumentType, DocumentNumber, MobileNumber, Email, Niss;
        public DateTime BirthDate, ExpirationDate;
        public Address Address = new Address();
        public Employer Employer;
    }

    public class Employer
    {
        public string Name, TaxNumber;
    }
}
