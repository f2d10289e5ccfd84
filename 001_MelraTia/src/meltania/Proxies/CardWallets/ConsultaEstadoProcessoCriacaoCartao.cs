using meltania.Proxies;

namespace AlriTo.Core.Framework.Proxies.CardWallets
{
    public class ConsultaEstadoProcessoCriacaoCartaoMobileInput
    {
        public ConsultaEstadoProcessoCriacaoCartaoMobileInput()
        {
            Input = new ConsultaEstadoProcessoCriacaoCartaoInput();
        }

        public ConsultaEstadoProcessoCriacaoCartaoInput Input { get; set; }
    }

    public class ConsultaEstadoProcessoCriacaoCartaoInput
    {
        public string Wallet { get; set; }
    }

    public class ConsultaEstadoProcessoCriacaoCartaoOutput : MethodOutput
    {
        public AlriTo.Core.Framework.Proxies.CardWallets.CriacaoCartaoProcesso[] Processos { get; set; }
    }
}
