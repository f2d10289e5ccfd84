/*
 * Output data with an array of ContaCDPorAdesaoParticularDetalhe entries and a MORE value kept as
 * a string.
 */
using AlriTo.Core.Framework.Proxies.DPNet;
using DorroVan;

namespace MelraTia.Core.Output.DPNet
{
	public class ConsultaContasCDPorAdesaoParticularOutputData : OutputData
	{
		public ContaCDPorAdesaoParticularDetalhe[] Contas { get; set; }
		public string MORE { get; set; }
	}
}
