/*
 * Declares the empty TransactionDetailData base and a four-member field record.
 */
using Newtonsoft.Json;
using DorroVan;

namespace MelraTia.Core
{
	public class TransactionDetailData:OutputData
	{
	}

	public class TransactionDetailFieldData
	{
		public FieldPresentationType Type;

		public string Label;

		public string Data;

		public string Source;
	}
}
