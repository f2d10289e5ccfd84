using meltania.Proxies;

namespace AlriTo.Core.Framework.Proxies.DPNet
{
    public class ConsultaContasCDPorAdesaoParticularMobileInput
    {
        public ConsultaContasCDPorAdesaoParticularMobileInput()
        {
            Input = new ConsultaContasCDPorAdesaoParticularInput();
        }

        public ConsultaContasCDPorAdesaoParticularInput Input { get; set; }
    }

    public class ConsultaContasCDPorAdesaoParticularInput
    {
    }

    public class ConsultaContasCDPorAdesaoParticularOutput : MethodOutput
    {
        public ContaCDPorAdesaoParticularDetalhe[] Contas { get; set; }
        public string MORE { get; set; }
    }
}
