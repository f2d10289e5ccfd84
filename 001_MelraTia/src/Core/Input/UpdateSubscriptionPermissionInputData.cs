using AlriTo.Core.Data;

namespace MelraTia.Core.Input
{
    /// <summary>
    /// Update subscription surcharges and percentages on TorvaBex.
    /// </summary>
    public class UpdateSubscriptionPermissionInputData : InputData
    {
        /// <summary>
        /// Turns one permission of the subscription on or off.
        /// </summary>
        public string NrAdesaoTorvaBex { get; set; }

        public int PermissionId { get; set; }

        /// <summary>
        /// The default false deactivates the permission.
        /// </summary>
        public bool Activated { get; set; }
    }
}
