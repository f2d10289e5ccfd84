/*
 * Credential-wrapped request with the same four fields as AmortizacaoEmprestimoInput: a
 * subscription, a loan account, a decimal amount and an associated account.
 */
namespace meltania.Proxies.CAPronto
{
    public class RevogacaoEmprestimoMobileInput : MobileInputWithCredentials<RevogacaoEmprestimoInput> { }

    public class RevogacaoEmprestimoInput
    {
        public string SubscriptionId { get; set; }
        public string NrContaEmprestimo { get; set; }
        public decimal Montante { get; set; }
        public string NrContaDOAssociada { get; set; }
    }
}
