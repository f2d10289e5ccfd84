/*
 * Output data with eight string properties: contaProduto, descricaoProduto, numeroConta, two
 * moradaLinha lines, localidade, codigoPostal and pais.
 */
using DorroVan;

namespace MelraTia.Core.Output
{
	public class ConsultaMoradaOutputData : OutputData
	{
		public string contaProduto { get; set; }
		public string descricaoProduto { get; set; }
		public string numeroConta { get; set; }
		public string moradaLinha1 { get; set; }
		public string moradaLinha2 { get; set; }
		public string localidade { get; set; }
		public string codigoPostal { get; set; }
		public string pais { get; set; }
	}
}
