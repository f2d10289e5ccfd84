/*
 * Output data with the created SubscriptionId string and a long PmcLogEntryId.
 */
using DorroVan;

namespace MelraTia.Core.Output
{
	public class CreateSubscriptionTorvaBexOutputData : OutputData
	{
		public string SubscriptionId { get; set; }
		public long PmcLogEntryId { get; set; }
	}
}
