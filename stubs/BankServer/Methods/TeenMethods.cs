// Stands in for the bank's servers: teen (TorvaBex) subscriptions a parent manages (list, create, QR code, AES key,
// permissions, general conditions, PIN, activate/inactivate/cancel).
using System;
using System.Linq;
using System.Security.Cryptography;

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
                    NrClienteTorvaBex = t.ClientNumber, NomeClienteTorvaBex = t.Name, DataNascimento = t.BirthDate, t.Email, NrTelemovel = t.Phone, NrCartao = t.CardNumber,
                    NrAdesaoTorvaBex = t.SubscriptionId, EstadoAdesaoTorvaBex = t.SubscriptionId == null ? "SEM_ADESAO" : call.State.Subscription(t.SubscriptionId).State
                }).ToList()
            });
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
                call.State.Subscriptions.Add(subscription);
                teen.SubscriptionId = subscription.SubscriptionId;
                var transaction = Ledger.Post(call, null, 0m, (0m, 0m), "TEEN", "ADESAO TORVABEX " + teen.Name, toText: subscription.SubscriptionId);
                return new { subscription.SubscriptionId, PmcLogEntryId = long.Parse(transaction.TransactionId) };
            });
            MethodLayer.Add("GetSubscriptionQrCode", Access.Session, call =>
            {
                var (teen, subscription) = TeenSubscription(call);
                return new { SubscriptionQRCode = $"MELRATIA|{subscription.SubscriptionId}|{teen.ClientNumber}|{subscription.SmsCode}" };
            });
            MethodLayer.Add("GetSubscriptionsAesKey", Access.Session, call =>
            {
                var (teen, _) = TeenSubscription(call);
                if (teen.AesKey == null || teen.AesKeyExpiry < DateTime.Now)
                    (teen.AesKey, teen.AesKeyExpiry) = (Convert.ToBase64String(RandomNumberGenerator.GetBytes(32)), DateTime.Now.AddHours(24));
                return new { SubscriptionAesKey = teen.AesKey, AesKeyExpirationDate = teen.AesKeyExpiry, IsValid = true };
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
                SetPin(call, call.State.Subscription(teen.SubscriptionId ?? "") ?? throw new BankError("NO_SUBSCRIPTION", "O jovem ainda não tem adesão."));
                return null;
            });
            MethodLayer.Add("UpdateSubscriptionPin", Access.Session, call =>
            {
                var (_, subscription) = TeenSubscription(call);
                call.Challenge();
                SetPin(call, subscription);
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

        static Teen TeenByClient(MethodCall call, string clientNumber) =>
            call.State.Teens.FirstOrDefault(t => t.ParentCustomerNumber == call.Subscription.CustomerNumber && t.ClientNumber == clientNumber)
            ?? throw new BankError("INVALID_TEEN", "Jovem inexistente.");

        static (Teen Teen, Subscription Subscription) TeenSubscription(MethodCall call)
        {
            var teen = call.State.Teens.FirstOrDefault(t => t.ParentCustomerNumber == call.Subscription.CustomerNumber && t.SubscriptionId != null && t.SubscriptionId == call.Str("NrAdesaoTorvaBex"))
                ?? throw new BankError("INVALID_SUBSCRIPTION", "Adesão inexistente.");
            return (teen, call.State.Subscription(teen.SubscriptionId));
        }

        static void SetPin(MethodCall call, Subscription subscription)
        {
            var pin = call.Str("NewMobilePin") ?? "";
            if (pin != call.Str("NewMobilePinConfirmation"))
                throw new BankError("PIN_MISMATCH", "A confirmação não coincide com o PIN.");
            if (pin.Length < 4 || pin.Length > 6 || !pin.All(char.IsDigit))
                throw new BankError("INVALID_PIN", "O PIN tem de ter 4 a 6 dígitos.");
            subscription.Pin = pin;
        }
    }
}
