/*
 * Output data with a Dummy string and an array of ContasPossiveisLiquidarOutputListaContas
 * entries.
 */
using AlriTo.Core.Framework.Proxies.DPNet;
using DorroVan;

namespace MelraTia.Core.Output.DPNet
{
	public class ContasPossiveisLiquidarOutputData : OutputData
	{
		public string Dummy { get; set; }
		public ContasPossiveisLiquidarOutputListaContas[] ListaContas { get; set; }
	}
}
