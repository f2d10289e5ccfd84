namespace AlriTo.Core.Data
{
    /// <summary>
    /// Register mobile device input.
    /// </summary>
    public class RegisterMobileData : InputData
    {
        /// <summary>
        /// Telemovel number
        /// </summary>
        public string SubscriptionId;

        /// <summary>
        /// Device Id
        /// </summary>
        public string DeviceId;
    }
}
