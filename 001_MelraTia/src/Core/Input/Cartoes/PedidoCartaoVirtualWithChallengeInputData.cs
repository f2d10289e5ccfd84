/*
 * Request with SubscriptionId, AccountNumber and Scope strings; each one is null until the caller
 * assigns it.
 */
using AlriTo.Core.Data;

namespace MelraTia.Core.Input.Cartoes
{
    public class PedidoCartaoVirtualWithChallengeInputData : InputData
    {
        public string SubscriptionId { get; set; }

        public string AccountNumber { get; set; }

        public string Scope { get; set; }
    }
}
