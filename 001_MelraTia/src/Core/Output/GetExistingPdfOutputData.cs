/*
 * Output data holding a PDF document as a raw byte array.
 */
using DorroVan;

namespace MelraTia.Core.Output
{
	public class GetExistingPdfOutputData : OutputData
	{
		public byte[] Pdf { get; set; }
	}
}
