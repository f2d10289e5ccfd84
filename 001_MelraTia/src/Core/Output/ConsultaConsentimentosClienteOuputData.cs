/*
 * Output data holding NrCliente plus the ProdutosNaoSimilares and ProdutosDeTerceiros booleans,
 * all settable.
 */
using DorroVan;

namespace MelraTia.Core.Output
{
	public class ConsultaConsentimentosClienteOuputData : OutputData
	{
		public string NrCliente { get; set; }
		public bool ProdutosNaoSimilares { get; set; }
		public bool ProdutosDeTerceiros { get; set; }
	}
}
