/*
 * Card-list result with a customer number, a row count and the proxy card array; nothing here
 * keeps NrLinhas equal to the array's length.
 */
using DorroVan;

namespace MelraTia.Core.Output.CardWallets
{
	public class ConsultaCartoesOutputData: OutputData
	{
        public string NrCliente { get; set; }

        public int NrLinhas { get; set; }

        public meltania.Proxies.ConsultaCartoesOutputCartao[] Cartoes { get; set; }
    }
}
