// Stands in for the bank's servers: teen (TorvaBex) subscriptions a parent manages (list, contacts, create, QR code, AES key,
// permissions, general conditions, PIN, activate/inactivate/cancel). Codes, PINs and the QR code travel as tokens:
// Base64 of "hex(AES-CBC ciphertext)|hex(IV)" under the hex AES key of the parent's or the teen's subscription.
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace BankServer
{
    static class TeenMethods
    {
        public static void Register()
        {
            MethodLayer.Add("GetClientsTorvaBex", Access.Session, call => new
            {
                ClientsTorvaBexData = call.State.Teens.Where(t => t.ParentCustomerNumber == call.Subscription.CustomerNumber).Select(t => new
                {
                    NrClienteTorvaBex = t.ClientNumber, NomeClienteTorvaBex = t.Name, DataNascimento = t.BirthDate, t.Email, NrTelemovel = t.Phone, NrCartao = t.CardNumber, NrCartaoCompleto = t.CardNumber,
                    NrAdesaoTorvaBex = t.SubscriptionId, EstadoAdesaoTorvaBex = AppState(t.SubscriptionId == null ? null : call.State.Subscription(t.SubscriptionId))
                }).ToList()
            });
            // The contact changes are the teen's when the client number is a teen's (the app asks them only for teens).
            foreach (var operation in new[] { "SetClientEmail", "ConfirmClientEmail", "SetClientMobilePhone", "ConfirmClientMobilePhone" })
            {
                var customerHandler = MethodLayer.Handler(operation);
                MethodLayer.Add(operation, Access.Session, call =>
                    call.State.Teens.FirstOrDefault(t => t.ParentCustomerNumber == call.Subscription.CustomerNumber && t.ClientNumber == call.Str("ClientNumber")) is Teen teen
                        ? Contact(call, teen, operation) : customerHandler(call));
            }
            MethodLayer.Add("CreateSubscriptionTorvaBex", Access.Session, call =>
            {
                var teen = TeenByClient(call, call.Str("NrClienteTorvaBex"));
                if (teen.SubscriptionId != null && call.State.Subscription(teen.SubscriptionId).State != "CANCELLED")
                    throw new BankError("SUBSCRIPTION_EXISTS", "O jovem já tem uma adesão.");
                if (call.Str("NrCartao") != null && call.Str("NrCartao") != teen.CardNumber)
                    throw new BankError("INVALID_CARD", "O cartão não é do jovem.");
                var subscription = new Subscription
                {
                    SubscriptionId = (10000001 + call.State.Subscriptions.Count).ToString(), CustomerNumber = teen.ClientNumber, State = "PENDING",
                    SmsCode = RandomNumberGenerator.GetInt32(10000000, 100000000).ToString(),
                    MatrixCard = Enumerable.Range(1, 16).ToDictionary(i => i, _ => RandomNumberGenerator.GetInt32(0, 1000).ToString("000"))
                };
                if (teen.Pin == null)
                    throw new BankError("SUBSCRIPTION_INCOMPLETE", "Defina o PIN do jovem antes da adesão.");
                subscription.Pin = teen.Pin;
                call.State.Subscriptions.Add(subscription);
                teen.SubscriptionId = subscription.SubscriptionId;
                var transaction = Ledger.Post(call, null, 0m, (0m, 0m), "TEEN", "ADESAO TORVABEX " + teen.Name, toText: subscription.SubscriptionId);
                return new { subscription.SubscriptionId, PmcLogEntryId = long.Parse(transaction.TransactionId) };
            });
            MethodLayer.Add("GetSubscriptionQrCode", Access.Session, call =>
            {
                var (teen, subscription) = TeenSubscription(call);
                return new { SubscriptionQRCode = Encrypt(Key(subscription), $"MELRATIA|{subscription.SubscriptionId}|{teen.ClientNumber}|{subscription.SmsCode}") };
            });
            MethodLayer.Add("GetSubscriptionsAesKey", Access.Session, call =>
            {
                var subscription = call.Str("NrAdesaoTorvaBex") == call.Subscription.SubscriptionId ? call.Subscription : TeenSubscription(call).Subscription;
                return new { SubscriptionAesKey = Key(subscription), AesKeyExpirationDate = subscription.AesKeyExpiry, IsValid = true };
            });
            MethodLayer.Add("GetSubscriptionPermissions", Access.Session, call =>
                new { Permissions = TeenSubscription(call).Teen.Permissions.Select(p => new { PermissionId = p.Key, Activated = p.Value }).ToArray() });
            MethodLayer.Add("UpdateSubscriptionPermission", Access.Session, call =>
            {
                var (teen, _) = TeenSubscription(call);
                var id = (int?)call.Find("PermissionId") ?? 0;
                if (!teen.Permissions.ContainsKey(id))
                    throw new BankError("INVALID_PERMISSION", "Permissão inexistente.");
                teen.Permissions[id] = (bool?)call.Find("Activated") == true;
                return null;
            });
            MethodLayer.Add("SetClientGeneralConditions", Access.Session, call => { TeenByClient(call, call.Str("NrClienteTorvaBex")).GeneralConditionsAccepted = (bool?)call.Find("AcceptedGeneralConditions") == true; return null; });
            MethodLayer.Add("SetClientPin", Access.Session, call =>
            {
                var teen = TeenByClient(call, call.Str("NrClienteTorvaBex"));
                teen.Pin = NewPin(call, call.Subscription);
                if (teen.SubscriptionId != null)
                    call.State.Subscription(teen.SubscriptionId).Pin = teen.Pin;
                return null;
            });
            MethodLayer.Add("UpdateSubscriptionPin", Access.Session, call =>
            {
                var (teen, subscription) = TeenSubscription(call);
                var pin = NewPin(call, call.Subscription, subscription);
                call.Challenge();
                subscription.Pin = teen.Pin = pin;
                return null;
            });
            foreach (var (operation, state) in new[] { ("SetSubscriptionStateToActivated", "ACTIVE"), ("SetSubscriptionStateToInactivated", "INACTIVE"), ("SetSubscriptionStateToCanceled", "CANCELLED") })
                MethodLayer.Add(operation, Access.Session, call =>
                {
                    var (teen, subscription) = TeenSubscription(call);
                    if (subscription.State == "CANCELLED")
                        throw new BankError("SUBSCRIPTION_CANCELLED", "A adesão está cancelada.");
                    if (state == "ACTIVE" && (subscription.Pin == null || !teen.GeneralConditionsAccepted))
                        throw new BankError("SUBSCRIPTION_INCOMPLETE", "Defina o PIN e aceite as condições gerais antes de ativar.");
                    subscription.State = state;
                    call.State.Sessions.Remove(subscription.SubscriptionId);
                    return null;
                });
        }

        /// <summary>The subscription's state as the app names it: none yet (Create), waiting or inactive (Pending), active (INSIDE_GR8).</summary>
        static string AppState(Subscription subscription) =>
            subscription == null || subscription.State == "CANCELLED" ? "Create" : subscription.State == "ACTIVE" ? "INSIDE_GR8" : "Pending";

        static Teen TeenByClient(MethodCall call, string clientNumber) =>
            call.State.Teens.FirstOrDefault(t => t.ParentCustomerNumber == call.Subscription.CustomerNumber && t.ClientNumber == clientNumber)
            ?? throw new BankError("INVALID_TEEN", "Jovem inexistente.");

        static (Teen Teen, Subscription Subscription) TeenSubscription(MethodCall call)
        {
            var teen = call.State.Teens.FirstOrDefault(t => t.ParentCustomerNumber == call.Subscription.CustomerNumber && t.SubscriptionId != null && t.SubscriptionId == call.Str("NrAdesaoTorvaBex"))
                ?? throw new BankError("INVALID_SUBSCRIPTION", "Adesão inexistente.");
            return (teen, call.State.Subscription(teen.SubscriptionId));
        }

        /// <summary>The subscription's AES key (hex), renewed once a day.</summary>
        static string Key(Subscription subscription)
        {
            if (subscription.AesKey == null || subscription.AesKeyExpiry < DateTime.Now)
                (subscription.AesKey, subscription.AesKeyExpiry) = (Convert.ToHexString(RandomNumberGenerator.GetBytes(32)), DateTime.Now.AddHours(24));
            return subscription.AesKey;
        }

        static string Encrypt(string key, string text)
        {
            using var aes = Aes.Create();
            aes.Key = Convert.FromHexString(key);
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(Convert.ToHexString(aes.EncryptCbc(Encoding.ASCII.GetBytes(text), aes.IV)) + "|" + Convert.ToHexString(aes.IV)));
        }

        /// <summary>A token's text under the key of the first subscription given that opens it.</summary>
        static string Decrypt(string token, params Subscription[] subscriptions)
        {
            foreach (var subscription in subscriptions.Where(s => s?.AesKey != null))
                try
                {
                    var parts = Encoding.UTF8.GetString(Convert.FromBase64String(token ?? "")).Split('|');
                    using var aes = Aes.Create();
                    aes.Key = Convert.FromHexString(subscription.AesKey);
                    return Encoding.ASCII.GetString(aes.DecryptCbc(Convert.FromHexString(parts[0]), Convert.FromHexString(parts[1])));
                }
                catch (Exception error) when (error is FormatException || error is CryptographicException || error is IndexOutOfRangeException)
                {
                }
            throw new BankError("INVALID_TOKEN", "O código não pôde ser lido.");
        }

        static string NewPin(MethodCall call, params Subscription[] keys)
        {
            var pin = Decrypt(call.Str("NewMobilePin"), keys);
            if (pin != Decrypt(call.Str("NewMobilePinConfirmation"), keys))
                throw new BankError("PIN_MISMATCH", "A confirmação não coincide com o PIN.");
            if (pin.Length < 4 || pin.Length > 6 || !pin.All(char.IsDigit))
                throw new BankError("INVALID_PIN", "O PIN tem de ter 4 a 6 dígitos.");
            return pin;
        }

        /// <summary>A teen's new e-mail or phone gets a code of eight digits (the teen screens take eight); the code comes
        /// back as a token and confirms it.</summary>
        static object Contact(MethodCall call, Teen teen, string operation)
        {
            switch (operation)
            {
                case "SetClientEmail":
                    (teen.PendingEmail, teen.PendingEmailCode) = (call.Str("Email"), AccountMethods.SendCode(call.Str("Email"), 8));
                    return null;
                case "SetClientMobilePhone":
                    (teen.PendingPhone, teen.PendingPhoneCode) = (call.Str("MobilePhone"), AccountMethods.SendCode(call.Str("MobilePhone"), 8));
                    return null;
                case "ConfirmClientEmail":
                    var email = teen.PendingEmailCode != null && teen.PendingEmailCode == Decrypt(call.Str("EmailToken"), call.Subscription);
                    if (email)
                        (teen.Email, teen.PendingEmail, teen.PendingEmailCode) = (teen.PendingEmail, null, null);
                    return new { EmailVerified = email };
                default:
                    var phone = teen.PendingPhoneCode != null && teen.PendingPhoneCode == Decrypt(call.Str("MobilePhoneToken"), call.Subscription);
                    if (phone)
                        (teen.Phone, teen.PendingPhone, teen.PendingPhoneCode) = (teen.PendingPhone, null, null);
                    return new { MobilePhoneVerified = phone };
            }
        }
    }
}
