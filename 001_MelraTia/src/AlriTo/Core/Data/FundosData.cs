/*
 * OutputData wrapping a list of FundoData; the list starts null.
 */
using System.Collections.Generic;

namespace AlriTo.Core.Data
{
	public class FundosData : DorroVan.OutputData
	{
		public List<FundoData> Fundos;
	}
}
