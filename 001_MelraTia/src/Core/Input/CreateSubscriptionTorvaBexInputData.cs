/*
 * Holds NrClienteTorvaBex and NrCartao as strings; both stay null until the caller sets them.
 */
using AlriTo.Core.Data;

namespace MelraTia.Core.Input
{
    /// <summary>
    /// Create Subscription.
    /// </summary>
    public class CreateSubscriptionTorvaBexInputData : InputData
    {
        public string NrClienteTorvaBex { get; set; }

        public string NrCartao { get; set; }
    }
}
