/*
 * Output data with a Dummy string and a Cartoes array of CardMobile3DS entries.
 */
using meltania.Proxies;
using DorroVan;

namespace MelraTia.Core.Output.ValmeLix
{
	public class ConsultarMobile3DSOutputData : OutputData
	{
		public string Dummy { get; set; }
		public CardMobile3DS[] Cartoes { get; set; }
	}
}
