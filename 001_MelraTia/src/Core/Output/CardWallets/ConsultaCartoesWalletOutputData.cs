/*
 * Wallet card-list result with a customer number, a row count, the wallet proxy cards and a More
 * string; nothing here keeps NrLinhas equal to Cartoes.Length.
 */
using DorroVan;

namespace MelraTia.Core.Output.CardWallets
{
	public class ConsultaCartoesWalletOutputData: OutputData
	{
        public string NrCliente { get; set; }

        public int NrLinhas { get; set; }

        public AlriTo.Core.Framework.Proxies.CardWallets.ConsultaCartoesWalletOutputCartao[] Cartoes { get; set; }

        public string More { get; set; }
    }
}
