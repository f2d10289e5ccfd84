/*
 * An output type with no members beyond those inherited from MethodOutput.
 */
using meltania.Proxies;

namespace AlriTo.Core.Framework.Proxies.CardWallets
{
    public class DummyV2Output : MethodOutput
    {
    }
}
