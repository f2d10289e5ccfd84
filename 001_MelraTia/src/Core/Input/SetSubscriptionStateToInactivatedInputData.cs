using AlriTo.Core.Data;

namespace MelraTia.Core.Input
{
    /// <summary>
    /// Set subscription state to deactivated.
    /// </summary>
    public class SetSubscriptionStateToInactivatedInputData : InputData
    {
        /// <summary>
        /// Subscription to deactivate.
        /// </summary>
        public string NrAdesaoTorvaBex { get; set; }
    }
}
