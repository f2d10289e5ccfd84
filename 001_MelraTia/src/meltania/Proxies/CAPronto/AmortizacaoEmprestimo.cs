/*
 * Carries a subscription id, two account numbers and a decimal amount. It is wrapped in
 * MobileInputWithCredentials rather than the plain MobileInput.
 */
using AlriTo.Core.Framework.Proxies.CardWallets;

namespace meltania.Proxies.CAPronto
{
    public class AmortizacaoEmprestimoMobileInput : MobileInputWithCredentials<AmortizacaoEmprestimoInput> { }

    public class AmortizacaoEmprestimoInput
    {
        public string SubscriptionId { get; set; }
        public string NrContaEmprestimo { get; set; }
        public decimal Montante { get; set; }
        public string NrContaDOAssociada { get; set; }
    }
}
