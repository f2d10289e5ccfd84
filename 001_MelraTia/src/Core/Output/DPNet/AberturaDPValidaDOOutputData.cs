/*
 * Output data carrying a single NrConta string value.
 */
using DorroVan;

namespace MelraTia.Core.Output.DPNet
{
	public class AberturaDPValidaDOOutputData : OutputData
	{
		public string NrConta { get; set; }
	}
}
