/*
 * Posts an empty Input, so only the wrapper is sent, and receives an array of
 * ContaCDPorAdesaoParticularDetalhe entries plus a MORE string.
 */
using meltania.Proxies;

namespace AlriTo.Core.Framework.Proxies.DPNet
{
    public class ConsultaContasCDPorAdesaoParticularMobileInput : MobileInput<ConsultaContasCDPorAdesaoParticularInput> { }

    public class ConsultaContasCDPorAdesaoParticularInput
    {
    }

    public class ConsultaContasCDPorAdesaoParticularOutput : MethodOutput
    {
        public ContaCDPorAdesaoParticularDetalhe[] Contas { get; set; }
        public string MORE { get; set; }
    }
}
