// Stands in for the bank's servers: the account-opening REST API ({Product}/{Version}/…, bearer token from connect/token,
// each step kept per process id, the SMS challenge as HTTP 406, the opening that creates customer, account and subscription)
// and, as a plain sign-in stand-in, the digital-ID (AMA) authorisation that hands the citizen's identity to the process.
// The same token route answers the App2App identity call (grant_type username_pin: the subscription and its PIN).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BankServer
{
    /// <summary>Where an opening process stands: status_id on the wire is the position in this list.</summary>
    public enum OpeningStatus
    {
        NotStarted, Started, AuthorizeAccessCga, AMAAuthentication, AMAValidation, AMAFetchingData, AMAReturned,
        RequestEmployerDataOnAMA, EmailMissing, EmailInformed, EmailPendingValidation, EmailVerified, EmailReturned,
        TaxObligationsChosen, AnsweredQuestions, GDPRAnswered, GettingEmployerData, ConsultEmployer,
        ConsultEmployerForbidden, ConsultEmployerOutdated, EmployerDataReturned, EmployerDataUpdated,
        EmployerDataCompleted, AgencySelected, GeneralConditionsAccepted, PasswordSelected, PINSelected,
        AwaitingForChallenge, ChallengeAnswered, OpeningCodeEntered, CredentialsConfired, WaitForAccountCreation,
        CreatingAccount, AccountCreationOngoing, ProcessUnderAnalysis, AccountCreationSuccess, Finished,
        CMDError, InsufficientData, AlreadyClient, NotACustomer, RejectedNationality, OtherNationality,
        NotInAdulthood, HasForeignTaxObligations, AccountCreationFailed, Abandoned, AMATokenExpired, ProcessTimeout
    }

    static class AccountOpening
    {
        static readonly string[] Steps = { "contact", "nationality", "birthplace", "civil_status", "occupation", "employer", "branch", "tax_obligations", "general_terms", "general_data_protection" };

        public static void Map(WebApplication app, BankState state)
        {
            app.MapPost("/{product}/connect/token", async context =>
            {
                var form = await context.Request.ReadFormAsync();
                if (string.IsNullOrEmpty(form["client_id"]) || string.IsNullOrEmpty(form["grant_type"]))
                {
                    await Reply(context, 400, new { error = "invalid_client" });
                    return;
                }
                string token = null;
                lock (state)
                {
                    if (form["grant_type"] == "username_pin")
                    {
                        var subscription = state.Subscription(form["username"]);
                        if (subscription != null && subscription.State == "ACTIVE" && subscription.Pin != null && subscription.Pin == form["pin"])
                            token = SecureMethods.IssueToken(state, subscription, form["scope"]);
                    }
                    else
                        state.OpeningTokens.Add(token = Convert.ToBase64String(RandomNumberGenerator.GetBytes(24)));
                }
                if (token == null)
                    await Reply(context, 400, new { error = "invalid_grant" });
                else
                    await Reply(context, 200, new { access_token = token, token_type = "Bearer", expires_in = form["grant_type"] == "username_pin" ? 600 : 3600 });
            });
            app.MapMethods("/{product}/{version}/{**path}", new[] { "GET", "PUT", "POST" }, async context =>
            {
                string body = await new StreamReader(context.Request.Body).ReadToEndAsync();
                var request = string.IsNullOrWhiteSpace(body) ? new JObject() : JObject.Parse(body);
                var bearer = ((string)context.Request.Headers["Authorization"] ?? "").Replace("Bearer ", "");
                (int Status, object Answer) result;
                lock (state)
                {
                    if (string.IsNullOrEmpty(context.Request.Headers["Ocp-Apim-Subscription-Key"]) || !state.OpeningTokens.Contains(bearer))
                        result = (401, new { error = "unauthorized" });
                    else
                    {
                        try
                        {
                            result = Route(state, context, context.Request.Method, (string)context.GetRouteValue("path"), request);
                        }
                        catch (BankError error)
                        {
                            result = (error.State == "404" ? 404 : 400, new { error = error.Code, error_description = error.Message });
                        }
                    }
                }
                await Reply(context, result.Status, result.Answer);
            });
            app.MapGet("/ama/authorize", context => SignInPage(context, context.Request.Query["process_id"], null));
            app.MapPost("/ama/authorize", async context =>
            {
                var form = await context.Request.ReadFormAsync();
                string location;
                lock (state)
                {
                    var citizen = state.Citizens.FirstOrDefault(c => c.Nif == form["nif"] && c.Pin == form["pin"]);
                    if (citizen == null)
                        location = null;
                    else
                    {
                        var token = Guid.NewGuid().ToString("N");
                        state.AmaTokens[token] = citizen;
                        location = $"{context.Request.Scheme}://{context.Request.Host}/ama/done#access_token={token}&token_type=bearer&expires_in=600";
                    }
                }
                if (location == null)
                    await SignInPage(context, form["process_id"], "O NIF ou o PIN não estão corretos.");
                else
                    context.Response.Redirect(location);
            });
            app.MapGet("/ama/done", context => context.Response.WriteAsync("Autorizado."));
        }

        /// <summary>The sign-in form; after a wrong NIF or PIN it comes back with the error above the fields, as the page does.</summary>
        static Task SignInPage(HttpContext context, string processId, string error)
        {
            context.Response.ContentType = "text/html; charset=utf-8";
            return context.Response.WriteAsync($"<html><body><h1>Autenticação.gov</h1>{(error == null ? "" : $"<p class='error'>{error}</p>")}<form method='post'><input type='hidden' name='process_id' value='{System.Net.WebUtility.HtmlEncode(processId)}'/>" +
                "NIF <input name='nif'/> PIN <input name='pin' type='password'/><button>Autorizar</button></form></body></html>");
        }

        static (int, object) Route(BankState state, HttpContext context, string method, string path, JObject request)
        {
            var segments = path.Split('/', StringSplitOptions.RemoveEmptyEntries);
            string Tail(int from) => segments.Length > from ? segments[from] : null;
            OpeningProcess Current(string id = null) => Process(state, id ?? (string)request["process_id"] ?? ContextProcess(context));
            var key = method + " " + string.Join("/", segments.Take(3));
            switch (key)
            {
                case "PUT service/ama/register_mobile":
                    var created = new OpeningProcess { ProcessId = Guid.NewGuid().ToString("N"), DeviceId = (string)request["device_id"] };
                    state.OpeningProcesses[created.ProcessId] = created;
                    return (200, new { process_id = created.ProcessId });
                case "GET customer/open/status":
                    var process = Current(Tail(4));
                    if (process.DeviceId != Tail(3))
                        throw new BankError("UNKNOWN_PROCESS", "O processo não é deste dispositivo.", "404");
                    return (200, new { status_id = (int)process.Status, status_description = process.Status.ToString() });
                case "GET service/geolocation/countries":
                    return (200, new { country_collection = List(state, "countries").Select(c => new { id = c[0], indicative = c[2], name = c[1] }) });
                case "GET service/geolocation/councils":
                    return (200, new { county_collection = List(state, "councils").Select(c => new { county_id = c[0], description = c[1], district_id = c[0].Substring(0, 2), DistrictName = c[2] }) });
                case "GET customer/occupations":
                    return (200, new { occupation_collection = List(state, "occupations").Select(c => new { occupation_id = int.Parse(c[0]), occupation_description = c[1] }) });
                case "GET customer/civil_status":
                    return (200, new { civil_status_collection = List(state, "civil_status").Select(c => new { civil_status_id = c[0], civil_status_description = c[1] }) });
                case "GET service/location/branch":
                    return (200, new { branch_collection = state.Branches.Select(Branch) });
                case "POST service/location/branch":
                    var prefix = ((string)request["postal_code"] ?? "").Trim();
                    return (200, new { branch_collection = state.Branches.OrderByDescending(b => CommonPrefix(b.PostalCode, prefix)).Take(3).Select(Branch) });
                case "GET service/ama/link":
                    return (200, new { url_ama_auth = $"{context.Request.Scheme}://{context.Request.Host}/ama/authorize?process_id={Current(Tail(3)).ProcessId}" });
                case "POST service/ama/authorization":
                    return (200, Authorise(state, Current(), (string)request["ama_token"]));
                case "GET service/ama/customer":
                    var reading = Current(Tail(3));
                    var c = Citizen(reading);
                    if (reading.Status == OpeningStatus.AMAFetchingData)
                        reading.Status = OpeningStatus.AMAReturned;
                    return (200, new
                    {
                        customer = new
                        {
                            name = c.Name, surname = c.Surname, tax_number = c.Nif, niss = c.Niss, genre = c.Genre, nationality = c.Nationality, birth_place = c.BirthPlace,
                            birthdate = c.BirthDate.ToString("yyyy-MM-dd"), document_type = c.DocumentType, document_number = c.DocumentNumber,
                            expiration_date = c.ExpirationDate.ToString("yyyy-MM-dd"), email = c.Email, mobile_number = c.MobileNumber
                        }
                    });
                case "GET service/ama/portugueseaddress":
                    var address = Citizen(Current(Tail(3))).Address;
                    return (200, new { portuguese_addresses = new[] { new { via_name = address.Street, postal_code = address.PostalCode, postal_city = address.Locality, location = address.Locality } } });
                case "GET service/ama/foreignaddress":
                    Citizen(Current(Tail(3)));
                    return (200, new { foreign_addresses = new object[0] });
                case "GET service/ama/employer":
                    var employer = Citizen(Current(Tail(3))).Employer;
                    return (200, new { employers = employer == null ? new object[0] : new[] { new { employer_name = employer.Name, employer_tax_number = employer.TaxNumber } } });
                case "POST service/ama/employer":
                    Current().Steps["employer_authorization"] = request;
                    return (200, new { });
                case "PUT service/email/open":
                    var emailProcess = Current();
                    (emailProcess.Email, emailProcess.EmailVerified) = ((string)request["email"], false);
                    emailProcess.EmailCode = AccountMethods.SendCode(emailProcess.Email);
                    emailProcess.Status = OpeningStatus.EmailPendingValidation;
                    return (200, new { });
                case "POST service/email/open":
                    var validating = Current();
                    var valid = validating.EmailCode != null && validating.EmailCode == (string)request["token"];
                    if (valid)
                        (validating.Status, validating.EmailVerified) = (OpeningStatus.EmailVerified, true);
                    return (200, new { is_valid = valid });
                case "GET service/email/open":
                    return (200, new { email = Current(Tail(3)).Email });
                case "PUT service/mobile/open":
                    var secret = Current();
                    if (Tail(3) == "pin")
                    {
                        secret.Pin = (string)request["mobile_pin"];
                        if (secret.Pin == null || secret.Pin.Length < 4 || secret.Pin.Length > 6 || !secret.Pin.All(char.IsDigit))
                            throw new BankError("INVALID_PIN", "O PIN tem de ter 4 a 6 dígitos.");
                        secret.Status = OpeningStatus.PINSelected;
                    }
                    else
                    {
                        secret.Password = (string)request["mobile_pwd"];
                        secret.Status = OpeningStatus.PasswordSelected;
                    }
                    return (200, new { });
                case "PUT customer/open/mobile":
                    return Open(state, Current(), context.Request.Headers["caprot-auth-ctx"]);
                case "GET customer/open/account":
                    var opened = Current(Tail(3));
                    var account = state.Account(opened.AccountNumber) ?? throw new BankError("NOT_OPENED", "A conta ainda não foi aberta.");
                    return (200, new { customer_number = opened.CustomerNumber, iban = account.Nib, subscription_id = opened.SubscriptionId }); // the app puts the country prefix before it
                case "GET customer/open/document":
                    return (200, Document(state, Current(Tail(3)), Tail(4)));
            }
            if (segments.Length >= 3 && segments[0] == "customer" && segments[1] == "open" && Steps.Contains(segments[2]))
                return method == "PUT" ? (200, SaveStep(state, Current(), segments[2], request)) : (200, ReadStep(state, Current(Tail(3)), segments[2]));
            throw new BankError("NOT_FOUND", "Recurso inexistente: " + path, "404");
        }

        static OpeningProcess Process(BankState state, string id) =>
            id != null && state.OpeningProcesses.TryGetValue(id, out var process) ? process : throw new BankError("UNKNOWN_PROCESS", "Processo inexistente.", "404");

        /// <summary>caprot-op-ctx: Base64 of {"ClientMessageId":"&lt;process id&gt;"}.</summary>
        static string ContextProcess(HttpContext context)
        {
            var header = (string)context.Request.Headers["caprot-op-ctx"];
            return string.IsNullOrEmpty(header) ? null : (string)JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(header)))["ClientMessageId"];
        }

        static IEnumerable<string[]> List(BankState state, string name) => state.ReferenceLists[name].Select(e => e.Split('|'));

        static int CommonPrefix(string a, string b) => Enumerable.Range(0, Math.Min(a.Length, b.Length)).TakeWhile(i => a[i] == b[i]).Count();

        static object Branch(Branch b) => new
        {
            branch_code = int.Parse(b.Code), branch_description = b.Name, branch_address = b.Street, branch_postalcode = b.PostalCode, branch_locality = b.Locality,
            branch_phone = b.Phone, geography_latitude = b.Latitude, geography_longitude = b.Longitude, ccam_code = BankState.BankCode
        };

        static Citizen Citizen(OpeningProcess process) => process.Citizen ?? throw new BankError("NO_AMA_DATA", "O processo ainda não tem a autorização da Autenticação.gov.");

        /// <summary>The sign-in's identity joins the process, which then stands at AMAFetchingData until the app reads the customer's data.</summary>
        static object Authorise(BankState state, OpeningProcess process, string token)
        {
            if (token == null || !state.AmaTokens.Remove(token, out var citizen))
                throw new BankError("AMA_TOKEN_INVALID", "A autorização da Autenticação.gov não é válida.");
            process.Citizen = citizen;
            process.Status = state.Customers.Any(c => c.Nif == citizen.Nif) ? OpeningStatus.AlreadyClient
                : citizen.BirthDate.AddYears(18) > DateTime.Today ? OpeningStatus.NotInAdulthood : OpeningStatus.AMAFetchingData;
            return new { };
        }

        static object SaveStep(BankState state, OpeningProcess process, string step, JObject request)
        {
            Citizen(process);
            switch (step)
            {
                case "branch" when state.Branches.All(b => int.Parse(b.Code) != (int?)request["branch_code"]):
                    throw new BankError("INVALID_BRANCH", "Balcão inexistente.");
                case "occupation" when List(state, "occupations").All(o => int.Parse(o[0]) != (int?)request["occupation_id"]):
                    throw new BankError("INVALID_OCCUPATION", "Profissão inexistente.");
                case "civil_status" when List(state, "civil_status").All(o => o[1] != (string)request["civil_status"]): // the app keeps and saves the name
                    throw new BankError("INVALID_CIVIL_STATUS", "Estado civil inexistente.");
                case "nationality" when (bool?)request["has_another_nationality"] == true:
                    process.Status = OpeningStatus.OtherNationality;
                    break;
                case "tax_obligations" when (bool?)request["tax_obligations_another_country"] == true:
                    process.Status = OpeningStatus.HasForeignTaxObligations;
                    break;
                case "general_terms" when (bool?)request["general_terms"] == true:
                    process.Status = OpeningStatus.GeneralConditionsAccepted;
                    break;
            }
            process.Steps[step] = request;
            return new { };
        }

        static object ReadStep(BankState state, OpeningProcess process, string step)
        {
            var saved = process.Steps.TryGetValue(step, out var value) ? (JObject)value.DeepClone() : new JObject();
            if (step == "occupation" && saved["occupation_id"] != null)
                saved["occupation_name"] = List(state, "occupations").FirstOrDefault(o => int.Parse(o[0]) == (int)saved["occupation_id"])?[1];
            if (step == "branch" && saved["branch_code"] != null)
                return new { branch = state.Branches.Where(b => int.Parse(b.Code) == (int)saved["branch_code"]).Select(Branch).FirstOrDefault() };
            return saved;
        }

        /// <summary>
        /// Without the challenge header: checks that the process is complete, sends the SMS code and answers 406 with the challenge.
        /// With it (Base64 of the challenge with the SMS code as the Type 3 value): opens customer, account and subscription.
        /// </summary>
        static (int, object) Open(BankState state, OpeningProcess process, string challengeHeader)
        {
            var citizen = Citizen(process);
            if (process.AccountNumber != null)
                throw new BankError("ALREADY_OPENED", "A conta já foi aberta.");
            var missing = new[] { "branch", "general_terms", "general_data_protection" }.Where(s => !process.Steps.ContainsKey(s))
                .Concat(process.Pin == null ? new[] { "pin" } : new string[0]).Concat(process.EmailVerified ? new string[0] : new[] { "email" })
                .Concat(process.Steps.TryGetValue("general_terms", out var terms) && (bool?)terms["general_terms"] != true ? new[] { "general_terms" } : new string[0]).ToList();
            if (process.Status == OpeningStatus.OtherNationality || process.Status == OpeningStatus.HasForeignTaxObligations || process.Status == OpeningStatus.AlreadyClient || process.Status == OpeningStatus.NotInAdulthood)
                throw new BankError("NOT_ELIGIBLE", "Este processo não permite abrir conta na aplicação: " + process.Status);
            if (missing.Count > 0)
                throw new BankError("INCOMPLETE", "Faltam passos do processo: " + string.Join(", ", missing.Distinct()));
            if (string.IsNullOrEmpty(challengeHeader))
            {
                process.SmsToken = Guid.NewGuid().ToString("N");
                process.MobileCode = RandomNumberGenerator.GetInt32(100000, 1000000).ToString();
                // The code is only written to the server console here, whereas the bank's server
                // sends it by SMS to the customer's mobile number; whoever answers the challenge
                // reads it from the console.
                Console.WriteLine($"SMS to {citizen.MobileNumber}: account opening code {process.MobileCode}");
                process.Status = OpeningStatus.AwaitingForChallenge;
                return (406, new { TokenId = process.SmsToken, ChallengeList = new[] { new { Type = 3, Value = "" } } });
            }
            var challenge = JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(challengeHeader)));
            var code = challenge["ChallengeList"]?.FirstOrDefault(c => (int)c["Type"] == 3)?["Value"];
            if ((string)challenge["TokenId"] != process.SmsToken || process.MobileCode == null || (string)code != process.MobileCode)
                return (200, new { ErrorCode = "Error_Chl_InvalidSMS" });
            Create(state, process, citizen);
            return (200, new { ErrorCode = "OK" });
        }

        /// <summary>The new customer, a current account at the chosen branch and a subscription the app can register with.</summary>
        static void Create(BankState state, OpeningProcess process, Citizen citizen)
        {
            var branch = state.Branches.First(b => int.Parse(b.Code) == (int)process.Steps["branch"]["branch_code"]).Code;
            var gdpr = process.Steps["general_data_protection"];
            var customer = new Customer
            {
                CustomerNumber = (1000001 + state.Customers.Count).ToString(), Name = $"{citizen.Name} {citizen.Surname}", Title = citizen.Genre == "F" ? "Sra." : "Sr.",
                Nif = citizen.Nif, Email = process.Email, MobilePhone = citizen.MobileNumber, BranchCode = branch, BirthDate = citizen.BirthDate, OpenedOn = DateTime.Today,
                OpenedInApp = true, Address = citizen.Address, GeneralConditionsAccepted = true, DocumentValidUntil = citizen.ExpirationDate,
                Consents = new Dictionary<string, bool> { ["ProdutosNaoSimilares"] = (bool?)gdpr["receive_communication_from_ca"] == true, ["ProdutosDeTerceiros"] = (bool?)gdpr["receive_communication_from_tp"] == true }
            };
            var account = new Account
            {
                AccountNumber = (40000000000L + (state.Accounts.Count + 1) * 101).ToString(), CustomerNumber = customer.CustomerNumber, Product = "Conta à Ordem",
                BranchCode = branch, NickName = "Conta à Ordem", OpenedOn = DateTime.Today, OpenedInApp = true, Preferred = true
            };
            var subscription = new Subscription
            {
                SubscriptionId = (10000001 + state.Subscriptions.Count).ToString(), CustomerNumber = customer.CustomerNumber,
                SmsCode = RandomNumberGenerator.GetInt32(10000000, 100000000).ToString(),
                MatrixCard = Enumerable.Range(1, 16).ToDictionary(i => i, _ => RandomNumberGenerator.GetInt32(0, 10).ToString())
            };
            state.Customers.Add(customer);
            state.Accounts.Add(account);
            state.Subscriptions.Add(subscription);
            (process.CustomerNumber, process.AccountNumber, process.SubscriptionId, process.Status) = (customer.CustomerNumber, account.AccountNumber, subscription.SubscriptionId, OpeningStatus.Finished);
            Console.WriteLine($"Account {account.AccountNumber} opened for {customer.Name}: subscription {subscription.SubscriptionId}, activation code {subscription.SmsCode}, "
                + "matrix card " + string.Join(" ", subscription.MatrixCard.Select(c => $"{c.Key}:{c.Value}")));
        }

        /// <summary>The pre-contract documents the app shows before the opening, numbered as it asks them (FIN, FID, DIC, CG, GDPR, RS).</summary>
        static readonly string[] PreContract = { "Ficha de Informação Normalizada", "Formulário de Informação do Depositante", "Documento de Informação sobre Comissões",
            "Condições Gerais", "Informação aos Clientes Sobre o Tratamento de Dados Pessoais", "Regras de Utilização e de Segurança" };

        /// <summary>The opening's documents: the pre-contract ones, and after the opening the access card (subscription, matrix card, activation code).</summary>
        static object Document(BankState state, OpeningProcess process, string document)
        {
            var citizen = Citizen(process);
            var subscription = document == "card" ? state.Subscription(process.SubscriptionId ?? "") ?? throw new BankError("NOT_OPENED", "A conta ainda não foi aberta.") : null;
            var title = subscription != null ? "Cartão matriz e acesso à aplicação"
                : int.TryParse(document, out var n) && n >= 0 && n < PreContract.Length ? PreContract[n] : throw new BankError("NOT_FOUND", "Documento inexistente.", "404");
            var lines = subscription != null
                ? new[] { $"Subscrição: {subscription.SubscriptionId}", $"Código de ativação: {subscription.SmsCode}" }.Concat(subscription.MatrixCard.Select(c => $"Posição {c.Key}: {c.Value}"))
                : new[] { $"Titular: {citizen.Name} {citizen.Surname} (NIF {citizen.Nif})", "Produto: Conta à Ordem" };
            return new { account_document = Convert.ToBase64String(Pdf.Build(title, lines)), account_document_description = title };
        }

        static Task Reply(HttpContext context, int status, object value)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            return context.Response.WriteAsync(JsonConvert.SerializeObject(value));
        }
    }
}
