/*
 * Wraps one card object in MobileInput for posting; the reply type declares nothing beyond what
 * MethodOutput has.
 */
using meltania.Proxies;

namespace AlriTo.Core.Framework.Proxies.CardWallets
{
    public class UpdateCardStatusMobileInput : MobileInput<UpdateCardStatusInput> { }

    public class UpdateCardStatusInput
    {
        public UpdateCardStatusCard Card { get; set; }
    }

    public class UpdateCardStatusOutput : MethodOutput
    {
    }
}
