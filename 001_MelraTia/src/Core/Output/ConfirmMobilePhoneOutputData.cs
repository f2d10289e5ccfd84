/*
 * Output data reporting, through one settable boolean, whether the mobile phone was verified.
 */
using DorroVan;

namespace MelraTia.Core.Output
{
	public class ConfirmMobilePhoneOutputData: OutputData
	{
		public bool MobilePhoneVerified { get; set; }
	}
}
