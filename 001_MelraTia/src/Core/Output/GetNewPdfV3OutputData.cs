/*
 * Output data holding Pdf as a public string field rather than as bytes.
 */
using DorroVan;

namespace MelraTia.Core.Output
{
	public class GetNewPdfV3OutputData : OutputData
	{
		public string Pdf;
	}
}
