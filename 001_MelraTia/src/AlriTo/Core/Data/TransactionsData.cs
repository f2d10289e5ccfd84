/*
 * OutputData wrapping a list of TransactionData, settable as a property.
 */
using System.Collections.Generic;

namespace AlriTo.Core.Data
{	
	public class TransactionsData : DorroVan.OutputData
	{
		public List<TransactionData> Transactions {get;set;}
	}
}
