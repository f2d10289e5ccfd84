/*
 * Binds TransferenciaNacionalMobileInput to TransferenciaNacionalOutput under the name
 * JalriRoenciaNacionalMethod, with no added members.
 */
using meltania.Proxies;

namespace meltania.Methods
{
    public class JalriRoenciaNacionalMethod : AlriToMethod<TransferenciaNacionalMobileInput, TransferenciaNacionalOutput> { }
}
