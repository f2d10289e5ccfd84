/*
 * Output data holding NrCliente plus the ProdutosNaoSimilares and ProdutosDeTerceiros booleans.
 */
using DorroVan;

namespace MelraTia.Core.Output
{
	public class AlteracaoConsentimentosClienteOutputData : OutputData 
	{
		public string NrCliente { get; set; }
		public bool ProdutosNaoSimilares { get; set; }
		public bool ProdutosDeTerceiros { get; set; }
	}
}
