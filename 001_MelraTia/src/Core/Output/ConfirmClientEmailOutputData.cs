/*
 * Output data reporting, through one settable boolean, whether the client email was verified.
 */
using DorroVan;

namespace MelraTia.Core.Output
{
	public class ConfirmClientEmailOutputData: OutputData 
	{
		public bool EmailVerified { get; set; }
	}
}
