/*
 * Output data exposing ClientTorvaBexData entries through an IList, null until assigned.
 */
using System.Collections.Generic;
using AlriTo.Core.Framework.Proxies.Particulares;
using DorroVan;

namespace MelraTia.Core.Output
{
	public class GetClientsTorvaBexOutputData : OutputData
	{
		public IList<ClientTorvaBexData> ClientsTorvaBexData { get; set; }
	}
}
