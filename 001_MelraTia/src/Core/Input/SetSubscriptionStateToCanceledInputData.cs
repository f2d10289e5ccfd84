using AlriTo.Core.Data;

namespace MelraTia.Core.Input
{
    /// <summary>
    /// Set subscription state to canceled.
    /// </summary>
    public class SetSubscriptionStateToCanceledInputData : InputData
    {
        /// <summary>
        /// Subscription to cancel.
        /// </summary>
        public string NrAdesaoTorvaBex { get; set; }
    }
}
