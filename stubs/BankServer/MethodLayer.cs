// Stands in for the bank's servers: the Method layer. POST /methods/{OperationName} with the Input wrapper as JSON,
// the session headers and the PIN-keyed signature; answers {"Output":…}, {"Challenge":…} or {"Error":…}.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BankServer
{
    public class BankError : Exception
    {
        public string Code, State;

        public BankError(string code, string message, string state = null) : base(message)
        {
            Code = code;
            State = state;
        }
    }

    class ChallengeDemand : Exception
    {
        public int[] Positions;
        public ChallengeDemand(int[] positions) { Positions = positions; }
    }

    /// <summary>When an operation may be called: before any subscription, before login (signed with the PIN), or in a session.</summary>
    public enum Access { Open, Device, Session }

    public class MethodCall
    {
        public BankState State;
        public JObject Body, Input;
        public Subscription Subscription;
        public Session Session;
        public string Operation, DeviceId, SignatureHeader;
        /// <summary>This server's own address, for the documents an answer points at.</summary>
        public string ServerUrl;
        public byte[] Raw;

        public Customer Customer => State.Customer(Subscription.CustomerNumber);

        public string Str(string name) => Find(name)?.Type == JTokenType.Null ? null : (string)Find(name);
        public decimal Dec(string name) => Find(name) is JToken t && t.Type != JTokenType.Null && (string)t != "" ? decimal.Parse((string)t, System.Globalization.CultureInfo.InvariantCulture) : 0m;
        public DateTime? Date(string name) => Find(name) is JToken t && t.Type != JTokenType.Null && (string)t != "" ? (DateTime?)t.ToObject<DateTime>() : null;

        /// <summary>A field of the inner Input, else of the wrapper; names are matched without regard to case.</summary>
        public JToken Find(string name) =>
            Input?.GetValue(name, StringComparison.OrdinalIgnoreCase) ?? Body.GetValue(name, StringComparison.OrdinalIgnoreCase);

        /// <summary>An account of this subscription's customer.</summary>
        public Account OwnAccount(string number)
        {
            var account = State.Account(number);
            if (account == null || account.CustomerNumber != Subscription.CustomerNumber)
                throw new BankError("INVALID_ACCOUNT", "Conta inexistente.");
            return account;
        }

        /// <summary>
        /// The matrix-card challenge: without MobileCredentials, asks for three positions (zero-based on the wire);
        /// with them, checks the values against the positions asked last (kept until answered right, as the screen keeps them).
        /// </summary>
        public void Challenge()
        {
            var credentials = (Find("MobileCredentials") as JObject) ?? (Body.GetValue("MobileCredentials", StringComparison.OrdinalIgnoreCase) as JObject);
            var values = credentials == null ? null : new[] { "Value1", "Value2", "Value3" }.Select(v => (string)credentials.GetValue(v, StringComparison.OrdinalIgnoreCase)).ToArray();
            if (values == null || values.All(string.IsNullOrEmpty))
            {
                var cells = Subscription.MatrixCard.Keys.OrderBy(_ => RandomNumberGenerator.GetInt32(int.MaxValue)).Take(3).OrderBy(k => k).ToArray();
                Subscription.PendingChallenge = cells;
                throw new ChallengeDemand(cells.Select(c => c - 1).ToArray());
            }
            var asked = Subscription.PendingChallenge;
            if (asked == null || Enumerable.Range(0, 3).Any(i => Subscription.MatrixCard[asked[i]] != values[i]?.Trim()))
                throw new BankError("INVALID_CHALLENGE", "Os valores da autenticação não estão corretos.");
            Subscription.PendingChallenge = null;
        }
    }

    public static class MethodLayer
    {
        static readonly Dictionary<string, (Access Access, Func<MethodCall, object> Handler)> Operations =
            new Dictionary<string, (Access, Func<MethodCall, object>)>(StringComparer.OrdinalIgnoreCase);

        public static void Add(string operation, Access access, Func<MethodCall, object> handler) =>
            Operations[operation] = (access, handler);

        public static Func<MethodCall, object> Handler(string operation) => Operations[operation].Handler;

        static MethodLayer()
        {
            SessionMethods.Register();
            AccountMethods.Register();
            TransferMethods.Register();
            PaymentMethods.Register();
            DocumentMethods.Register();
            CardMethods.Register();
            WalletMethods.Register();
            DepositMethods.Register();
            MyProjectMethods.Register();
            CreditMethods.Register();
            TeenMethods.Register();
            InvestmentMethods.Register();
            SecureMethods.Register();
        }

        public static async Task Handle(HttpContext context, BankState state)
        {
            var operation = (string)context.Request.RouteValues["operation"];
            byte[] body;
            using (var buffer = new MemoryStream())
            {
                await context.Request.Body.CopyToAsync(buffer);
                body = buffer.ToArray();
            }
            object answer;
            lock (state)
            {
                answer = Answer(state, operation, body, name => (string)context.Request.Headers[name], SiteRoutes.Base(context));
            }
            context.Response.ContentType = "application/json";
            await context.Response.WriteAsync(JsonConvert.SerializeObject(answer));
        }

        static object Answer(BankState state, string operation, byte[] body, Func<string, string> header, string serverUrl)
        {
            try
            {
                if (!Operations.TryGetValue(operation, out var entry))
                    throw new BankError("UNKNOWN_OPERATION", "Operação desconhecida: " + operation);
                var wrapper = body.Length == 0 ? new JObject() : JObject.Parse(Encoding.UTF8.GetString(body));
                var call = new MethodCall { State = state, Body = wrapper, Input = wrapper.GetValue("Input", StringComparison.OrdinalIgnoreCase) as JObject,
                    Operation = operation, DeviceId = header("X-Device-Id"), SignatureHeader = header("X-Signature"), Raw = body, ServerUrl = serverUrl };
                if (entry.Access != Access.Open)
                    Authorise(call, entry.Access, body, header);
                else
                    call.Subscription = state.Subscription(header("X-Subscription-Id") ?? call.Str("SubscriptionId"));
                return new { Output = entry.Handler(call) ?? new object() };
            }
            catch (ChallengeDemand demand)
            {
                return new { Challenge = new { MobileChallenge = new { NotRequired = false, Position1 = demand.Positions[0], Position2 = demand.Positions[1], Position3 = demand.Positions[2] } } };
            }
            catch (BankError error)
            {
                return new { Error = new { error.Code, error.Message, State = error.State ?? "NONE" } };
            }
            catch (Exception error) when (error is JsonException || error is FormatException || error is InvalidCastException || error is ArgumentException)
            {
                return new { Error = new { Code = "INVALID_REQUEST", error.Message, State = "NONE" } };
            }
        }

        /// <summary>Checks subscription, device, session and the signature keyed by PIN, SMS hash and session key.</summary>
        static void Authorise(MethodCall call, Access access, byte[] body, Func<string, string> header)
        {
            var state = call.State;
            var subscription = state.Subscription(header("X-Subscription-Id"));
            if (subscription != null && (subscription.State == "INACTIVE" || subscription.State == "PENDING"))
                throw new BankError("INACTIVE", "A subscrição não está ativa.", "INACTIVE");
            if (subscription == null || subscription.State != "ACTIVE" || subscription.Pin == null || subscription.DeviceId != call.DeviceId)
                throw new BankError("INVALIDATE_APPLICATON", "A aplicação não está ativa neste dispositivo.", "INVALID_APP_INVALID_SUBSCRIPTION");
            call.Subscription = subscription;
            byte[] sessionKey;
            if (access == Access.Device)
                sessionKey = Signature.Sha1(subscription.DeviceUID);
            else
            {
                state.Sessions.TryGetValue(subscription.SubscriptionId, out var session);
                var sessionId = header("X-Session-Id");
                if (session == null || (!string.IsNullOrEmpty(sessionId) && sessionId != session.SessionId))
                    throw new BankError("SESSION_EXPIRED", "A sessão terminou.", "SESSION_EXPIRED");
                if (DateTime.UtcNow - session.LastUse > state.SessionTimeout)
                {
                    state.Sessions.Remove(subscription.SubscriptionId);
                    throw new BankError("SESSION_EXPIRED", "A sessão expirou.", "SESSION_EXPIRED");
                }
                session.LastUse = DateTime.UtcNow;
                call.Session = session;
                sessionKey = session.Key;
            }
            if (!Signature.Verify(header("X-Signature"), body, subscription.Pin, Signature.Sha1(subscription.SmsCode), sessionKey))
                throw new BankError(access == Access.Device ? "INVALID_PIN" : "INVALID_SIGNATURE",
                    access == Access.Device ? "O PIN está incorreto." : "O pedido não está assinado por esta sessão.");
        }
    }

    public static class Signature
    {
        public static byte[] Sha1(string text) => text == null ? null : SHA1.HashData(Encoding.UTF8.GetBytes(text));

        /// <summary>Key = SHA-256(UTF-8(PIN) ‖ smsHash ‖ sessionKey), a missing part counting as empty.</summary>
        public static byte[] Key(string pin, byte[] smsHash, byte[] sessionKey) =>
            SHA256.HashData(Encoding.UTF8.GetBytes(pin ?? "").Concat(smsHash ?? new byte[0]).Concat(sessionKey ?? new byte[0]).ToArray());

        public static string Sign(byte[] body, string pin, byte[] smsHash, byte[] sessionKey) =>
            Convert.ToBase64String(HMACSHA256.HashData(Key(pin, smsHash, sessionKey), body));

        public static bool Verify(string signature, byte[] body, string pin, byte[] smsHash, byte[] sessionKey) =>
            signature != null && signature == Sign(body, pin, smsHash, sessionKey);

        /// <summary>
        /// ActivateMobile is the first request signed with the PIN the customer has just chosen, which the request does
        /// not carry: the server finds it as the numeric PIN (4 to 6 digits) whose key gives the signature.
        /// </summary>
        public static string FindPin(string signature, byte[] body, byte[] smsHash, byte[] sessionKey)
        {
            if (string.IsNullOrEmpty(signature))
                return null;
            for (int length = 4; length <= 6; length++)
                for (int n = 0, max = (int)Math.Pow(10, length); n < max; n++)
                {
                    var pin = n.ToString(new string('0', length));
                    if (Verify(signature, body, pin, smsHash, sessionKey))
                        return pin;
                }
            return null;
        }
    }
}
