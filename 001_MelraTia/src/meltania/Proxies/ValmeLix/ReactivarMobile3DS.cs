/*
 * Request and response for ReactivarMobile3DS: the input has no fields, and the output returns the
 * cards as CardMobile3DS records.
 */
using meltania.Proxies;

namespace AlriTo.Core.Framework.Proxies.ValmeLix
{
    public class ReactivarMobile3DSMobileInput : MobileInput<ReactivarMobile3DSInput> { }

    public class ReactivarMobile3DSInput
    {
    }

    public class ReactivarMobile3DSOutput : MethodOutput
    {
        public CardMobile3DS[] CardsMobile3DS { get; set; }
    }
}
