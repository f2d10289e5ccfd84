/*
 * Input data for a social security payment query: account, payment type and description,
 * identifiers, year and month, remuneration, frequency and unit.
 */
namespace AlriTo.Core.Data
{
    public class ConsultaPagamentoSegSocialData : InputData
    {
        public string account;

        public string paymentType;

        public string paymentDescription;

        public string ssId;

        public string ssIdCompany;

        public string yearPayment;

        public string monthPayment;

        /// <summary>
        /// The only decimal here; the year and month are kept as strings.
        /// </summary>
        public decimal monthlyRemunerationValue;

        public string paymentFrequenceType;

        public string paymentFrequenceDescription;

        public string paymentUnit;
    }
}
