/*
 * Declares one server method in a Proxies namespace, so its base class is written in full.
 */
using meltania.Proxies;
using meltania.Proxies.Particulares;

namespace meltania.Proxies.Particulares
{
    public class ConsultaDadosClienteSafMethod : meltania.Methods.AlriToMethod<ConsultaDadosClienteSafMobileInput, ConsultaDadosClienteSafOutput> { }
}
