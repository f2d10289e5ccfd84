/*
 * Output data holding NrContaDepositoPrazo and MontanteExtenso, both as strings.
 */
using DorroVan;

namespace MelraTia.Core.Output.DPNet
{
	public class AberturaContaOutputData : OutputData
	{
		public string NrContaDepositoPrazo { get; set; }
		public string MontanteExtenso { get; set; }
	}
}
