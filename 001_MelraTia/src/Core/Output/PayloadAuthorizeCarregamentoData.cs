/*
 * Two plain payload classes with public lowercase fields. The outer one holds service id, account,
 * reference, a decimal amount and entity, and nests a details object with nif, receipt and entity
 * fields.
 */
namespace MelraTia.Core.Output
{
	public class PayloadAuthorizeCarregamentoData
	{
		public string serviceId;
		public string account;
		public string reference;
		public decimal amount;
		public string entity;
		public DetailPayloadAuthorizeCarregamentoData details;
	}

	public class DetailPayloadAuthorizeCarregamentoData
	{
		public string nif;
		public string receiptId;
		public string receiptReference;
		public string entity;
		public string entityAddress;
		public string entityNif;
		public string entityBusinessCapital;
		public string entityRegistryId;
	}
}
