/*
 * Input data pairing a subscription and device with the SMS and PIN values, all as strings.
 */
namespace AlriTo.Core.Data
{
    public class ActivateMobileData : InputData
    {
        public string SubscriptionId;
        public string DeviceId;
        public string SMS;
        public string PIN;
    }
}
