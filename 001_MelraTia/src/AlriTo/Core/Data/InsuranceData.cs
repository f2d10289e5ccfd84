/*
 * OutputData holding a list of SegurosOperationDetailData; the list starts null until it is
 * assigned.
 */
using System.Collections.Generic;
using AlriTo.Core.Data;
using meltania.Proxies;

namespace AlriTo.Core.Data
{
	public class InsuranceData : DorroVan.OutputData
	{
		public IList<SegurosOperationDetailData> Seguros;
	}
}
