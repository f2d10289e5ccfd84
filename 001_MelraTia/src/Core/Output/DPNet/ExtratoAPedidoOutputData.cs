/*
 * Output data pairing one ClienteDetalhe with an array of MovimentoDetalhe entries and a MORE
 * string.
 */
using AlriTo.Core.Framework.Proxies.DPNet;
using DorroVan;

namespace MelraTia.Core.Output.DPNet
{
	public class ExtratoAPedidoOutputData : OutputData
	{
		public ClienteDetalhe Cliente { get; set; }
		public MovimentoDetalhe[] Movimentos { get; set; }
		public string MORE { get; set; }
	}
}
