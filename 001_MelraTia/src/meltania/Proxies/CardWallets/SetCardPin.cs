using meltania.Proxies;

namespace AlriTo.Core.Framework.Proxies.CardWallets
{
    public class SetCardPinMobileInput
    {
        public SetCardPinMobileInput()
        {
            Input = new SetCardPinInput();
        }

        public SetCardPinInput Input { get; set; }
    }

    public class SetCardPinInput
    {
        public SetCardPinCard Card { get; set; }
    }

    public class SetCardPinOutput : MethodOutput
    {
    }
}
