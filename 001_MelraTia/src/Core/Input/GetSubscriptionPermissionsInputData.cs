using AlriTo.Core.Data;

namespace MelraTia.Core.Input
{
    /// <summary>
    /// Get subscription surcharges and percentages from TorvaBex.
    /// </summary>
    public class GetSubscriptionPermissionsInputData : InputData
    {
        /// <summary>
        /// Subscription whose permissions are read.
        /// </summary>
        public string NrAdesaoTorvaBex { get; set; }
    }
}
