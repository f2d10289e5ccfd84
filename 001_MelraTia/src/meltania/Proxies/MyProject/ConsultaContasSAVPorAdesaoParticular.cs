using System.Collections.Generic;

namespace meltania.Proxies.MyProject
{
    public class ConsultaContasSAVPorAdesaoParticularMobileInput
    {
        public ConsultaContasSAVPorAdesaoParticularMobileInput()
        {
            Input = new ConsultaContasSAVPorAdesaoParticularInput();
        }

        public ConsultaContasSAVPorAdesaoParticularInput Input { get; set; }
    }

    public class ConsultaContasSAVPorAdesaoParticularInput
    {
    }

    public class ConsultaContasSAVPorAdesaoParticularOutput : MethodOutput
    {
        public List<ContaSAVPorAdesaoParticularDetalhe> Contas { get; set; }
        public string More { get; set; }
    }
}
