/*
 * Declares only the credentialed envelope, reusing an input type from another namespace.
 */
namespace meltania.Proxies.Particular
{
    public class PagamentoServicosMobileInput : MobileInputWithCredentials<MelraTia.Core.PagamentoServicosInput> { }
}
