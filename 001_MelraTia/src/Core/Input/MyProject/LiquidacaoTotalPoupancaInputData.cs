/*
 * Holds the NrCtaPP, IdCanal and SubscriptionId strings and a decimal Montante, which is 0 when
 * not assigned.
 */
using AlriTo.Core.Data;

namespace MelraTia.Core.Input.MyProject
{
    public class LiquidacaoTotalPoupancaInputData : InputData
    {
        public string NrCtaPP { get; set; }

        public string IdCanal { get; set; }

        public string SubscriptionId { get; set; }

        public decimal Montante { get; set; }
    }
}
