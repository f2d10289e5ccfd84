/*
 * Movement list for one account together with its first owner's name, wrapped as OutputData.
 */
using System.Collections.Generic;
using meltania.Proxies;

namespace AlriTo.Core.Data
{
	public class MovimentosData : DorroVan.OutputData
	{
		public string AccountNumber;

		public string FirstAccountOwnerName;

		public IList<MovimentosOperationDetailData> Movimentos;
	}
}
