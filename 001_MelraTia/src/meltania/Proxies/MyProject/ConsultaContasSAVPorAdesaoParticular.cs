/*
 * Posts an empty Input and receives a List of ContaSAVPorAdesaoParticularDetalhe with a More
 * string, spelled differently from the MORE in the DPNet variant.
 */
using System.Collections.Generic;

namespace meltania.Proxies.MyProject
{
    public class ConsultaContasSAVPorAdesaoParticularMobileInput : MobileInput<ConsultaContasSAVPorAdesaoParticularInput> { }

    public class ConsultaContasSAVPorAdesaoParticularInput
    {
    }

    public class ConsultaContasSAVPorAdesaoParticularOutput : MethodOutput
    {
        public List<ContaSAVPorAdesaoParticularDetalhe> Contas { get; set; }
        public string More { get; set; }
    }
}
