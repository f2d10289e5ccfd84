using AlriTo.Core.Data;

namespace MelraTia.Core.Input.DPNet
{
    /// <summary>
    /// Contas a liquidar.
    /// </summary>
    public class ContasPossiveisLiquidarInputData : InputData
    {
        /// <summary>
        /// Subscription whose accounts may be settled.
        /// </summary>
        public string SubscriptionId { get; set; }
    }
}
