using meltania.Proxies;

namespace AlriTo.Core.Framework.Proxies.ValmeLix
{
    public class ReactivarMobile3DSMobileInput
    {
        public ReactivarMobile3DSMobileInput()
        {
            Input = new ReactivarMobile3DSInput();
        }

        public ReactivarMobile3DSInput Input { get; set; }
    }

    public class ReactivarMobile3DSInput
    {
    }

    public class ReactivarMobile3DSOutput : MethodOutput
    {
        public CardMobile3DS[] CardsMobile3DS { get; set; }
    }
}
