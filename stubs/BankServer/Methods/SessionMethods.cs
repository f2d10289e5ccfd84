// Stands in for the bank's servers: registration of a device (matrix-card challenge, SMS code, PIN) and the session.
using System;
using System.Linq;
using System.Security.Cryptography;

namespace BankServer
{
    static class SessionMethods
    {
        public static void Register()
        {
            MethodLayer.Add("CAGetMobileDeviceId", Access.Open, GetMobileDeviceId);
            MethodLayer.Add("CARegisterMobile", Access.Open, RegisterMobile);
            MethodLayer.Add("CAActivateMobile", Access.Open, ActivateMobile);
            MethodLayer.Add("CAStartSessionMobile", Access.Device, StartSession);
            MethodLayer.Add("CAEndSessionMobile", Access.Session, call => { call.State.Sessions.Remove(call.Subscription.SubscriptionId); return null; });
            MethodLayer.Add("CASignContractV2", Access.Session, call => { call.Subscription.ContractSigned = true; return null; });
            MethodLayer.Add("DummyV2", Access.Session, call => null);
        }

        static Subscription Known(MethodCall call)
        {
            var subscription = call.State.Subscription(call.Str("SubscriptionId"));
            if (subscription == null || subscription.State != "ACTIVE")
                throw new BankError("INVALID_SUBSCRIPTION", "A subscrição não existe ou não está ativa.");
            return call.Subscription = subscription;
        }

        static object GetMobileDeviceId(MethodCall call)
        {
            var subscription = Known(call);
            call.Challenge();
            subscription.PendingDeviceId = $"{RandomNumberGenerator.GetInt32(100000, 1000000)}-{RandomNumberGenerator.GetInt32(10000, 100000)}";
            return new { DeviceId = subscription.PendingDeviceId };
        }

        static object RegisterMobile(MethodCall call)
        {
            var subscription = Known(call);
            if (subscription.PendingDeviceId == null || subscription.PendingDeviceId != call.Str("DeviceId"))
                throw new BankError("INVALID_DEVICE", "O dispositivo não foi pedido para esta subscrição.");
            var customer = call.Customer;
            // The activation code is only printed to the console here, where the bank's server
            // sends it by SMS to the customer's mobile phone.
            Console.WriteLine($"SMS to {customer.MobilePhone}: activation code {subscription.SmsCode} for subscription {subscription.SubscriptionId}");
            return null;
        }

        /// <summary>Checks the challenge, then the SMS code and the new PIN through the request's signature, and binds the device.</summary>
        static object ActivateMobile(MethodCall call)
        {
            var subscription = Known(call);
            var device = call.Find("DeviceInfo")?.ToObject<DeviceDetails>();
            if (subscription.PendingDeviceId == null || subscription.PendingDeviceId != (call.DeviceId ?? device?.DeviceId))
                throw new BankError("INVALID_DEVICE", "O dispositivo não foi registado para esta subscrição.");
            call.Challenge();
            var pin = Signature.FindPin(call.SignatureHeader, call.Raw, Signature.Sha1(subscription.SmsCode), null);
            if (pin == null)
                throw new BankError("INVALID_SMS_CODE", "O código SMS não está correto.");
            subscription.Pin = pin;
            subscription.DeviceId = subscription.PendingDeviceId;
            subscription.DeviceUID = call.Str("DeviceUID");
            subscription.Device = device;
            subscription.PendingDeviceId = null;
            call.State.Sessions.Remove(subscription.SubscriptionId);
            return null;
        }

        static object StartSession(MethodCall call)
        {
            var state = call.State;
            var subscription = call.Subscription;
            if (state.Sessions.ContainsKey(subscription.SubscriptionId) && call.Find("OverrideExisting")?.ToObject<bool>() == false)
                throw new BankError("SESSION_EXISTS", "Já existe uma sessão aberta.");
            var session = new Session
            {
                SessionId = Guid.NewGuid().ToString("N"),
                SubscriptionId = subscription.SubscriptionId,
                Key = RandomNumberGenerator.GetBytes(32),
                LastUse = DateTime.UtcNow
            };
            state.Sessions[subscription.SubscriptionId] = session;
            return new
            {
                MobileSessionId = Convert.ToBase64String(session.Key),
                SessionIdEncrypted = session.SessionId,
                FrontendGuid = Guid.NewGuid(),
                NrOfTransactions = state.PreProcessedOperations.Count(o => o.SubscriptionId == subscription.SubscriptionId && !o.IsTemplate),
                Tags = new string[0],
                ListenAccessEndpoint = "",
                MustSignContract = !subscription.ContractSigned
            };
        }
    }
}
