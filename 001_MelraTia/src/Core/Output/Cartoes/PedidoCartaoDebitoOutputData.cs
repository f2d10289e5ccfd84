using DorroVan;

namespace MelraTia.Core.Output.Cartoes
{
	/// <summary>
	/// Response to a debit card request; the file name says credit, but the class carries the debit
	/// card result and keeps its name for callers.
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
