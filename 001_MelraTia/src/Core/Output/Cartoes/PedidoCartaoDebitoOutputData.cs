/*
 * Carries the request reference, the card type code and its description, and an error message
 * string; the empty constructor leaves all four null.
 */
using DorroVan;

namespace MelraTia.Core.Output.Cartoes
{
	/// <summary>
	/// Response to a debit card request.
	/// </summary>
	public class PedidoCartaoDebitoOutputData: OutputData
	{
		public string ReferenciaPedido { get; set; }

        public string TipoCartao { get; set; }

        public string DescricaoTipoCartao { get; set; }

        public string MensagemErro { get; set; }

        public PedidoCartaoDebitoOutputData()
        {
        }
	}
}
