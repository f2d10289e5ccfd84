using meltania.Utils;

namespace meltania.Security
{
    /// <summary>
    /// The online session with the bank's server: the header every request carries and the provider that signs it.
    /// </summary>
    public class CAOnlineSession
    {
        public static CAOnlineSession Current { get; } = new CAOnlineSession();

        public string SubscriptionId { get; private set; }

        public string DeviceID { get; private set; }

        public string SessionID { get; set; }

        /// <summary>Null until a PIN is set: requests then go unsigned.</summary>
        public EncryptionProvider EncryptionProvider { get; private set; }

        public void SetSessionHeaderInfo(string subscriptionId, string deviceId)
        {
            SubscriptionId = subscriptionId;
            DeviceID = deviceId;
        }

        public void SetSessionEncryptionProviderInfo(string pin, byte[] smsHash, byte[] sessionKey)
        {
            EncryptionProvider = new EncryptionProvider(pin, smsHash, sessionKey);
        }

        /// <summary>Ends the session: its id and signing keys go; the device and subscription it ran on stay.</summary>
        public void Invalidate()
        {
            SessionID = null;
            EncryptionProvider = null;
        }

        /// <summary>Drops the session and the header when the server no longer accepts the given subscription.</summary>
        public void InvalidateApplication(string subscriptionId)
        {
            if (subscriptionId != SubscriptionId)
                return;
            Invalidate();
            SetSessionHeaderInfo(null, null);
        }
    }
}
