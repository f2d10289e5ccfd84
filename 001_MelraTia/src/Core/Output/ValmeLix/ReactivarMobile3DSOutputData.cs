/*
 * Output data carrying an array of CardMobile3DS entries in CardsMobile3DS.
 */
using meltania.Proxies;
using DorroVan;

namespace MelraTia.Core.Output.ValmeLix
{
	public class ReactivarMobile3DSOutputData : OutputData
	{
		public CardMobile3DS[] CardsMobile3DS { get; set; }
	}
}
