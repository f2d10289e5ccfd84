/*
 * Asks for card-creation process states for a wallet. Each returned CriacaoCartaoProcesso holds a
 * card number and three string status fields.
 */
using meltania.Proxies;

namespace AlriTo.Core.Framework.Proxies.CardWallets
{
    public class ConsultaEstadoProcessoCriacaoCartaoMobileInput : MobileInput<ConsultaEstadoProcessoCriacaoCartaoInput> { }

    public class ConsultaEstadoProcessoCriacaoCartaoInput
    {
        public string Wallet { get; set; }
    }

    public class ConsultaEstadoProcessoCriacaoCartaoOutput : MethodOutput
    {
        public AlriTo.Core.Framework.Proxies.CardWallets.CriacaoCartaoProcesso[] Processos { get; set; }
    }
}
