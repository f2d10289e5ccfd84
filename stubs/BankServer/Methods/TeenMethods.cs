// Stands in for the bank's servers: the teen-app (TorvaBex) subscriptions a parent manages for the holders of the
// teens' cards: the teens, their contacts and PIN, the subscription, its QR code, AES key, permissions and state.
// Codes and PINs travel as tokens: Base64 of "hex(AES-CBC ciphertext)|hex(IV)" under the subscription's AES key.
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace BankServer
{
    static class TeenMethods
    {
        static readonly TimeSpan KeyLifetime = TimeSpan.FromMinutes(10);

        public static void Register()
        {
            MethodLayer.Add("GetClientsTorvaBex", Access.Session, call => new
            {
                ClientsTorvaBexData = call.State.TeenClients.Where(t => t.ParentCustomerNumber == call.Subscription.CustomerNumber).Select(t =>
                {
                    var subscription = Current(call, t.ClientNumber);
                    return new
                    {
                        NrClienteTorvaBex = t.ClientNumber, NomeClienteTorvaBex = t.Name, NrCartao = t.CardNumber, Email = t.Email, NrTelemovel = t.Phone, DataNascimento = t.BirthDate,
                        NrAdesaoTorvaBex = subscription?.Id, EstadoAdesaoTorvaBex = subscription?.State ?? "INVALID"
                    };
                }).ToList()
            });
            // The contact changes serve the customer and, given a teen's client number, the teen (whose codes come as tokens).
            foreach (var operation in new[] { "SetClientEmail", "ConfirmClientEmail", "SetClientMobilePhone", "ConfirmClientMobilePhone" })
            {
                var customerHandler = MethodLayer.Handler(operation);
                MethodLayer.Add(operation, Access.Session, call => Teen(call, call.Str("ClientNumber"), false) is TeenClient teen ? Contact(call, teen, operation) : customerHandler(call));
            }
            MethodLayer.Add("SetClientPin", Access.Session, call =>
            {
                Teen(call, call.Str("NrClienteTorvaBex")).Pin = NewPin(call);
                return new object();
            });
            MethodLayer.Add("SetClientGeneralConditions", Access.Session, call =>
            {
                var accepted = call.Find("AcceptedGeneralConditions")?.ToObject<bool>() == true;
                if (Teen(call, call.Str("NrClienteTorvaBex"), false) is TeenClient teen)
                    teen.GeneralConditionsAccepted = accepted;
                else
                    call.Customer.GeneralConditionsAccepted = accepted;
                return new object();
            });
            MethodLayer.Add("CreateSubscriptionTorvaBex", Access.Session, call =>
            {
                var teen = Teen(call, call.Str("NrClienteTorvaBex"));
                var card = CardMethods.OwnCard(call, call.Str("NrCartao") ?? teen.CardNumber);
                if (card.CardNumber != teen.CardNumber)
                    throw new BankError("INVALID_CARD", "O cartão não é do jovem.");
                if (Current(call, teen.ClientNumber) != null)
                    throw new BankError("SUBSCRIPTION_EXISTS", "O jovem já tem uma adesão.");
                if (teen.Pin == null || !teen.GeneralConditionsAccepted || teen.Email == null || teen.Phone == null)
                    throw new BankError("SUBSCRIPTION_INCOMPLETE", "Faltam dados do jovem (contactos confirmados, PIN, condições gerais).");
                var subscription = new TeenSubscription
                {
                    Id = "TB" + (call.State.TeenSubscriptions.Count + 1).ToString().PadLeft(8, '0'), ClientNumber = teen.ClientNumber, CardNumber = card.CardNumber,
                    Pin = teen.Pin, ActivationCode = RandomNumberGenerator.GetInt32(10000000, 100000000).ToString()
                };
                call.State.TeenSubscriptions.Add(subscription);
                return new { SubscriptionId = subscription.Id, PmcLogEntryId = long.Parse(CardMethods.Record(call, "TEEN", "ADESAO " + subscription.Id, card.AccountNumber).TransactionId) };
            });
            MethodLayer.Add("GetSubscriptionsAesKey", Access.Session, call =>
            {
                var id = call.Str("NrAdesaoTorvaBex");
                if (id != call.Subscription.SubscriptionId)
                    Subscription(call, id);
                var key = Key(call, id);
                return new { SubscriptionAesKey = key.Key, AesKeyExpirationDate = key.Expiry, IsValid = key.Expiry > DateTime.Now };
            });
            MethodLayer.Add("GetSubscriptionQrCode", Access.Session, call =>
            {
                var subscription = Subscription(call, call.Str("NrAdesaoTorvaBex"));
                if (subscription.State == "INVALID")
                    throw new BankError("INVALID_SUBSCRIPTION", "A adesão foi cancelada.");
                return new { SubscriptionQRCode = Encrypt(Key(call, subscription.Id).Key, $"{subscription.Id}|{subscription.ClientNumber}|{subscription.ActivationCode}") };
            });
            MethodLayer.Add("GetSubscriptionPermissions", Access.Session, call => new
            {
                Permissions = Subscription(call, call.Str("NrAdesaoTorvaBex")).Permissions.Select(p => new { PermissionId = p.Key, Activated = p.Value }).ToArray()
            });
            MethodLayer.Add("UpdateSubscriptionPermission", Access.Session, call =>
            {
                var subscription = Subscription(call, call.Str("NrAdesaoTorvaBex"));
                var permission = call.Find("PermissionId")?.ToObject<int>() ?? 0;
                if (!subscription.Permissions.ContainsKey(permission))
                    throw new BankError("INVALID_PERMISSION", "Permissão desconhecida.");
                subscription.Permissions[permission] = call.Find("Activated")?.ToObject<bool>() == true;
                return new object();
            });
            MethodLayer.Add("UpdateSubscriptionPin", Access.Session, call =>
            {
                var subscription = Subscription(call, call.Str("NrAdesaoTorvaBex"));
                var pin = NewPin(call, subscription.Id);
                call.Challenge();
                subscription.Pin = pin;
                return new object();
            });
            foreach (var (operation, from, to) in new[] { ("SetSubscriptionStateToActivated", "ACTIVE", "INSIDE_GR8"), ("SetSubscriptionStateToInactivated", "INSIDE_GR8", "ACTIVE"), ("SetSubscriptionStateToCanceled", null, "INVALID") })
                MethodLayer.Add(operation, Access.Session, call =>
                {
                    var subscription = Subscription(call, call.Str("NrAdesaoTorvaBex"));
                    if (subscription.State == "INVALID" || (from != null && subscription.State != from && !(to == "INSIDE_GR8" && subscription.State == "PENDING")))
                        throw new BankError("INVALID_SUBSCRIPTION_STATE", "A adesão não está num estado que o permita.");
                    subscription.State = to;
                    return new object();
                });
        }

        static TeenClient Teen(MethodCall call, string number, bool required = true) =>
            call.State.TeenClients.FirstOrDefault(t => t.ClientNumber == number && t.ParentCustomerNumber == call.Subscription.CustomerNumber)
            ?? (required ? throw new BankError("INVALID_CLIENT", "Jovem inexistente.") : null);

        static TeenSubscription Current(MethodCall call, string client) => call.State.TeenSubscriptions.LastOrDefault(s => s.ClientNumber == client && s.State != "INVALID");

        static TeenSubscription Subscription(MethodCall call, string id)
        {
            var subscription = call.State.TeenSubscriptions.FirstOrDefault(s => s.Id == id);
            if (subscription == null || Teen(call, subscription.ClientNumber, false) == null)
                throw new BankError("INVALID_SUBSCRIPTION", "Adesão inexistente.");
            return subscription;
        }

        static (string Key, DateTime Expiry) Key(MethodCall call, string id)
        {
            if (!call.State.SubscriptionAesKeys.TryGetValue(id, out var key) || key.Expiry <= DateTime.Now)
                call.State.SubscriptionAesKeys[id] = key = (Convert.ToHexString(RandomNumberGenerator.GetBytes(32)), DateTime.Now + KeyLifetime);
            return key;
        }

        static string Encrypt(string key, string text)
        {
            using var aes = Aes.Create();
            aes.Key = Convert.FromHexString(key);
            var cipher = aes.EncryptCbc(Encoding.ASCII.GetBytes(text), aes.IV);
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(Convert.ToHexString(cipher) + "|" + Convert.ToHexString(aes.IV)));
        }

        /// <summary>A token's text, under the key of the app's subscription or of the teen's one given.</summary>
        static string Decrypt(MethodCall call, string token, string teenSubscription = null)
        {
            foreach (var id in new[] { call.Subscription.SubscriptionId, teenSubscription }.Where(i => i != null && call.State.SubscriptionAesKeys.ContainsKey(i)))
                try
                {
                    var parts = Encoding.UTF8.GetString(Convert.FromBase64String(token ?? "")).Split('|');
                    using var aes = Aes.Create();
                    aes.Key = Convert.FromHexString(call.State.SubscriptionAesKeys[id].Key);
                    return Encoding.ASCII.GetString(aes.DecryptCbc(Convert.FromHexString(parts[0]), Convert.FromHexString(parts[1])));
                }
                catch (Exception error) when (error is FormatException || error is CryptographicException || error is IndexOutOfRangeException)
                {
                }
            throw new BankError("INVALID_TOKEN", "O código não pôde ser lido.");
        }

        static string NewPin(MethodCall call, string teenSubscription = null)
        {
            var pin = Decrypt(call, call.Str("NewMobilePin"), teenSubscription);
            if (pin != Decrypt(call, call.Str("NewMobilePinConfirmation"), teenSubscription))
                throw new BankError("PIN_MISMATCH", "Os PIN não coincidem.");
            if (pin.Length < 4 || pin.Length > 6 || !pin.All(char.IsDigit))
                throw new BankError("INVALID_PIN", "O PIN tem de ter 4 a 6 algarismos.");
            return pin;
        }

        static object Contact(MethodCall call, TeenClient teen, string operation)
        {
            switch (operation)
            {
                case "SetClientEmail":
                    teen.PendingEmail = call.Str("Email");
                    teen.PendingEmailCode = AccountMethods.SendCode(teen.PendingEmail);
                    return new object();
                case "SetClientMobilePhone":
                    teen.PendingPhone = call.Str("MobilePhone");
                    teen.PendingPhoneCode = AccountMethods.SendCode(teen.PendingPhone);
                    return new object();
                case "ConfirmClientEmail":
                    var email = teen.PendingEmailCode != null && teen.PendingEmailCode == Decrypt(call, call.Str("EmailToken"));
                    if (email)
                        (teen.Email, teen.PendingEmail, teen.PendingEmailCode) = (teen.PendingEmail, null, null);
                    return new { EmailVerified = email };
                default:
                    var phone = teen.PendingPhoneCode != null && teen.PendingPhoneCode == Decrypt(call, call.Str("MobilePhoneToken"));
                    if (phone)
                        (teen.Phone, teen.PendingPhone, teen.PendingPhoneCode) = (teen.PendingPhone, null, null);
                    return new { MobilePhoneVerified = phone };
            }
        }
    }
}
