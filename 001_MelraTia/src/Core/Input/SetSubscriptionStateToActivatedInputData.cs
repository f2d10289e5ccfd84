using AlriTo.Core.Data;

namespace MelraTia.Core.Input
{
    /// <summary>
    /// Set subscription state to activated.
    /// </summary>
    public class SetSubscriptionStateToActivatedInputData : InputData
    {
        /// <summary>
        /// Subscription to activate.
        /// </summary>
        public string NrAdesaoTorvaBex { get; set; }
    }
}
