/*
 * OutputData wrapping a list of PreProcessedOperationsDataItem entries.
 */
using meltania.Proxies;
using System.Collections.Generic;

namespace AlriTo.Core.Data
{
	public class PreProcessedOperationsData : DorroVan.OutputData
	{
		public List<PreProcessedOperationsDataItem> List;
	}
}
