/*
 * A payload of public string fields in which the amount, year and month are all kept as text
 * rather than numbers.
 */
namespace MelraTia.Core.Output
{
	public class PayloadAuthorizeSegurancaSocialData
	{
		public string codeMsg;
		public string entityId;
		public string account;
		public string amount;
		public string paymentType;
		public string ssId;
		public string yearPayment;
		public string monthPayment;
		public string paymentFrequenceType;
		public string paymentUnit;
		public string paymentId;
		public string entity;
	}
}
