// Stands in for the bank's servers: MB WAY authorisation of online card purchases (3-D Secure: the pending
// operations, the holder's MB WAY PIN sealed for the device, re-activation, the holder's answer) and App2App
// (the identity host's username/PIN token and the encryption of that token for the open-banking page).
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BankServer
{
    static class AuthorisationMethods
    {
        const string PhonePrefix = "351", ServiceId = "MBWAY3DS";
        static readonly TimeSpan TokenLifetime = TimeSpan.FromMinutes(5);

        public static void Register()
        {
            MethodLayer.Add("ConsultarMobile3DS", Access.Session, call =>
            {
                var state = call.Str("Estado") ?? "PENDING";
                return new { Cartoes = Authorisations(call).Where(a => a.State == state).Select(a => Describe(call, a.CardNumber, a.OperationCode, null)).ToArray() };
            });
            MethodLayer.Add("GetValmeLixSecure", Access.Session, call =>
            {
                if (!call.State.SecurePins.TryGetValue(call.Subscription.SubscriptionId, out var pin))
                    throw new BankError("NO_MBWAY", "A subscrição não tem o MB WAY ativo.");
                using var rsa = RSA.Create();
                try
                {
                    rsa.FromXmlString(call.Str("PublicKey"));
                }
                catch (Exception error) when (error is CryptographicException || error is ArgumentException || error is System.Xml.XmlException)
                {
                    throw new BankError("INVALID_KEY", "Chave pública inválida.");
                }
                return new { Secure = rsa.Encrypt(Encoding.Unicode.GetBytes(pin), RSAEncryptionPadding.Pkcs1) };
            });
            MethodLayer.Add("ReactivarMobile3DS", Access.Session, call =>
            {
                if (!call.State.SecurePins.ContainsKey(call.Subscription.SubscriptionId))
                    call.State.SecurePins[call.Subscription.SubscriptionId] = RandomNumberGenerator.GetInt32(1000, 10000).ToString();
                var code = RandomNumberGenerator.GetInt32(10000000, 100000000).ToString();
                return new
                {
                    CardsMobile3DS = CardMethods.OwnCards(call).Where(c => c.Type == "C" && c.Situation == "02")
                        .Select(c => Describe(call, c.CardNumber, Authorisations(call).LastOrDefault(a => a.CardNumber == c.CardNumber)?.OperationCode, code)).ToArray()
                };
            });
            MethodLayer.Add("UpdateLorderioOperationStatus", Access.Session, call =>
            {
                var authorisation = Authorisations(call).FirstOrDefault(a => a.CardNumber == call.Str("CardNumber") && a.OperationCode == call.Str("ServiceOperationCode"))
                    ?? throw new BankError("INVALID_OPERATION", "Operação inexistente.");
                if (authorisation.State != "PENDING")
                    throw new BankError("OPERATION_ANSWERED", "Esta operação já foi respondida.");
                authorisation.State = "ANSWERED";
                return new object();
            });
            MethodLayer.Add("EncryptJWT", Access.Session, call =>
            {
                var claims = Verify(call.State, call.Str("Jwt"));
                if ((string)claims?["sub"] != call.Subscription.SubscriptionId)
                    throw new BankError("INVALID_TOKEN", "O token não é desta sessão.");
                using var aes = Aes.Create();
                aes.Key = EncryptionKey(call.State);
                return new { JwtEncrypted = Convert.ToBase64String(aes.EncryptCbc(Encoding.UTF8.GetBytes(call.Str("Jwt")), aes.IV)), InitializationVector = Convert.ToBase64String(aes.IV) };
            });
        }

        /// <summary>The identity host's token call with grant username_pin (subscription and PIN); other grants go on to the account-opening API.</summary>
        public static void Map(WebApplication app, BankState state) => app.Use(async (context, next) =>
        {
            if (!HttpMethods.IsPost(context.Request.Method) || !context.Request.Path.Value.EndsWith("/connect/token") || !context.Request.HasFormContentType)
            {
                await next();
                return;
            }
            var form = await context.Request.ReadFormAsync();
            if (form["grant_type"] != "username_pin")
            {
                await next();
                return;
            }
            object answer;
            lock (state)
            {
                var subscription = state.Subscription(form["username"]);
                answer = string.IsNullOrEmpty(form["client_id"]) ? new { error = "invalid_client" }
                    : subscription == null || subscription.State != "ACTIVE" || subscription.Pin == null || subscription.Pin != form["pin"] ? new { error = "invalid_grant" }
                    : new { access_token = Issue(state, subscription), token_type = "Bearer", expires_in = (int)TokenLifetime.TotalSeconds, scope = (string)form["scope"] };
            }
            context.Response.StatusCode = JObject.FromObject(answer).ContainsKey("error") ? 400 : 200;
            context.Response.ContentType = "application/json";
            await context.Response.WriteAsync(JsonConvert.SerializeObject(answer));
        });

        static System.Collections.Generic.IEnumerable<SecureAuthorisation> Authorisations(MethodCall call)
        {
            var cards = CardMethods.OwnCards(call).Select(c => c.CardNumber).ToList();
            return call.State.SecureAuthorisations.Where(a => cards.Contains(a.CardNumber));
        }

        static object Describe(MethodCall call, string card, string operation, string activation) => new
        {
            CardNumber = card, ServiceOperationCode = operation, ServiceId, MobilePhonePrefix = PhonePrefix, MobilePhone = call.Customer.MobilePhone, SDKActivationCode = activation
        };

        static string Base64Url(byte[] bytes) => Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');

        static byte[] FromBase64Url(string text) => Convert.FromBase64String(text.Replace('-', '+').Replace('_', '/').PadRight(text.Length + (4 - text.Length % 4) % 4, '='));

        /// <summary>A JWT (HS256 under the server's key) naming the subscription and its customer.</summary>
        static string Issue(BankState state, Subscription subscription)
        {
            var now = DateTimeOffset.UtcNow;
            var header = Base64Url(Encoding.UTF8.GetBytes("{\"alg\":\"HS256\",\"typ\":\"JWT\"}"));
            var payload = Base64Url(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new
            {
                sub = subscription.SubscriptionId, customer = subscription.CustomerNumber, name = state.Customer(subscription.CustomerNumber)?.Name,
                iat = now.ToUnixTimeSeconds(), exp = now.Add(TokenLifetime).ToUnixTimeSeconds()
            })));
            return $"{header}.{payload}.{Base64Url(HMACSHA256.HashData(state.App2AppKey, Encoding.ASCII.GetBytes(header + "." + payload)))}";
        }

        /// <summary>The claims of a token this server issued and that has not expired; null otherwise.</summary>
        static JObject Verify(BankState state, string token)
        {
            var parts = (token ?? "").Split('.');
            if (parts.Length != 3 || parts[2] != Base64Url(HMACSHA256.HashData(state.App2AppKey, Encoding.ASCII.GetBytes(parts[0] + "." + parts[1]))))
                return null;
            var claims = JObject.Parse(Encoding.UTF8.GetString(FromBase64Url(parts[1])));
            return (long)claims["exp"] > DateTimeOffset.UtcNow.ToUnixTimeSeconds() ? claims : null;
        }

        static byte[] EncryptionKey(BankState state) => HMACSHA256.HashData(state.App2AppKey, Encoding.ASCII.GetBytes("App2App encryption"));
    }
}
