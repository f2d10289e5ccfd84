/*
 * Holds the ContaDP, NrDoAssociada and SubscriptionId strings with a Decimal
 * MontanteLiquidacaoTotal that is 0 unless set.
 */
using System;
using AlriTo.Core.Data;

namespace MelraTia.Core.Input.DPNet
{
    public class LiquidacaoTotalInputData : InputData
    {
        public String ContaDP { get; set; }

        public Decimal MontanteLiquidacaoTotal { get; set; }

        public string NrDoAssociada { get; set; }

        public string SubscriptionId { get; set; }
    }
}
