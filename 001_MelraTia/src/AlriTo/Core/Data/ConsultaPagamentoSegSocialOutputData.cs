/*
 * Holds the result of one payment lookup as plain public fields on an OutputData: account, amount,
 * payment type and description, year and month, monthly remuneration, frequency, unit, entity and
 * message code.
 */
using DorroVan;

namespace AlriTo.Core.Data
{
	public class ConsultaPagamentoSegSocialOutputData : DorroVan.OutputData
	{
		public string account;

		public decimal amount;

		public string paymentType;

        public string paymentDescription;

		public string ssId;

		public string yearPayment;

		public string monthPayment;

		public decimal monthlyRemunerationValue;

        public string paymentFrequenceType;

        public string paymentFrequenceDescription;

		public string paymentUnit;

        public string codeMsg;

        public string entityId;

        public string entity;

	}
}
