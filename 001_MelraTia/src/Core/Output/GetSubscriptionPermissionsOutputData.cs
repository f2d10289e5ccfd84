/*
 * Output data carrying an array of PermissionData entries for a subscription.
 */
using AlriTo.Core.Framework.Proxies.Particulares;
using DorroVan;

namespace MelraTia.Core.Output
{
	public class GetSubscriptionPermissionsOutputData : OutputData
	{
		public PermissionData[] Permissions { get; set; }
	}
}
