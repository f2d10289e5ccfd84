using System;
using meltania.Proxies;

namespace AlriTo.Core.Framework.Proxies.DPNet
{
    public class LiquidacaoParcialMobileInput : MethodInputWithCredentialsHeader
    {
        public LiquidacaoParcialMobileInput()
        {
            Input = new LiquidacaoParcialInput();
        }

        public LiquidacaoParcialInput Input { get; set; }
    }

    public class LiquidacaoParcialInput
    {
        public String ContaDP { get; set; }
        public Decimal MontanteLiquidacaoParcial { get; set; }
        public string NrDoAssociada { get; set; }
        public string SubscriptionId { get; set; }
    }

    public class LiquidacaoParcialOutput : TransactionOutput
    {
    }
}
