/*
 * Output data holding the Secure value as a raw byte array.
 */
using DorroVan;

namespace MelraTia.Core.Output.ValmeLix
{
	public class GetValmeLixSecureOutputData : OutputData
	{
		public byte[] Secure { get; set; }
	}
}
