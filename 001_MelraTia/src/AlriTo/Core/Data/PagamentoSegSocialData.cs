/*
 * Input data for a social security payment. It has the same fields as
 * ConsultaPagamentoSegSocialData plus the amount to pay.
 */
namespace AlriTo.Core.Data
{
    public class PagamentoSegSocialData : InputData
    {

        public string account;
        /// <summary>
        /// Present here but not in the query model; it is the decimal amount being paid.
        /// </summary>
        public decimal amount;
        public string paymentType;
        public string paymentDescription;
        public string ssId;
        public string ssIdCompany;
        public string yearPayment;
        public string monthPayment;
        public decimal monthlyRemunerationValue;
        public string paymentFrequenceType;
        public string paymentFrequenceDescription;
        public string paymentUnit;

    }
}
