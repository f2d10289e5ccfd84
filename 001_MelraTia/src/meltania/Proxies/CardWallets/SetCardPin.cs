/*
 * Wraps a single card object in MobileInput for posting; the reply adds nothing to MethodOutput.
 */
using meltania.Proxies;

namespace AlriTo.Core.Framework.Proxies.CardWallets
{
    public class SetCardPinMobileInput : MobileInput<SetCardPinInput> { }

    public class SetCardPinInput
    {
        public SetCardPinCard Card { get; set; }
    }

    public class SetCardPinOutput : MethodOutput
    {
    }
}
