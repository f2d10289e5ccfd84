using AlriTo.Core.Data;

namespace MelraTia.Core.Input
{
    /// <summary>
    /// Get subscription aes-key.
    /// </summary>
    public class GetSubscriptionAesKeyInputData : InputData
    {
        /// <summary>
        /// Subscription whose key is asked for.
        /// </summary>
        public string NrAdesaoTorvaBex { get; set; }
    }
}
