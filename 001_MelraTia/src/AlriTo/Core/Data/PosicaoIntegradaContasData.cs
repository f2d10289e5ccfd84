/*
 * One row of PosicaoIntegradaData.Contas: class and group codes, group description, total balance
 * and percentage.
 */
using meltania.Proxies;

namespace AlriTo.Core.Data
{
	public class PosicaoIntegradaContasData : DorroVan.OutputData
	{
		public string CodigoClasse;
		
		public string CodigoGrupo;

		public string DescricaoGrupo;
		
		public decimal SaldoTotal;

		public decimal Percentagem;
	}
}
