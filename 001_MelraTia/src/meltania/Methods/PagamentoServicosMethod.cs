/*
 * Names the binding of PagamentoServicosMobileInput to PagamentoServicosOutput for AlriToMethod
 * and adds no members.
 */
using meltania.Proxies;
using meltania.Proxies.Particular;

namespace meltania.Methods
{
    public class CAPagamentoServicosMethod : AlriToMethod<PagamentoServicosMobileInput, PagamentoServicosOutput> { }
}
