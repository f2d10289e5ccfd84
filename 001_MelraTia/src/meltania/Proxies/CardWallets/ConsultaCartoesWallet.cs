/*
 * Queries cards by wallet and card number. The output returns the client number, an int line
 * count, an array of card entries and a More string.
 */
using meltania.Proxies;

namespace AlriTo.Core.Framework.Proxies.CardWallets
{
    public class ConsultaCartoesWalletMobileInput : MobileInput<ConsultaCartoesWalletInput> { }

    public class ConsultaCartoesWalletInput
    {
        public string Wallet { get; set; }
        public string NrCartao { get; set; }
    }

    public class ConsultaCartoesWalletOutput : MethodOutput
    {
        public string NrCliente { get; set; }
        public int NrLinhas { get; set; }
        public AlriTo.Core.Framework.Proxies.CardWallets.ConsultaCartoesWalletOutputCartao[] Cartoes { get; set; }
        public string More { get; set; }
    }
}
