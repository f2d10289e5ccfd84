/*
 * Holds the ContaDP, NrDoAssociada and SubscriptionId strings with a Decimal
 * MontanteLiquidacaoParcial that is 0 unless set.
 */
using System;
using AlriTo.Core.Data;

namespace MelraTia.Core.Input.DPNet
{
    public class LiquidacaoParcialInputData : InputData
    {
        public String ContaDP { get; set; }

        public Decimal MontanteLiquidacaoParcial { get; set; }

        public string NrDoAssociada { get; set; }

        public string SubscriptionId { get; set; }
    }
}
