/*
 * Credential-wrapped request with the same four fields as AmortizacaoEmprestimoInput, plus a
 * LiquidacaoTotal flag and three commission values. The commission values are strings, while
 * Montante is a decimal.
 */
namespace meltania.Proxies.CAPronto
{
    public class LiquidacaoAntecipadaEmprestimoMobileInput : MobileInputWithCredentials<LiquidacaoAntecipadaEmprestimoInput> { }

    public class LiquidacaoAntecipadaEmprestimoInput
    {
        public string SubscriptionId { get; set; }
        public string NrContaEmprestimo { get; set; }
        public decimal Montante { get; set; }
        public string NrContaDOAssociada { get; set; }
        public bool LiquidacaoTotal { get; set; }
        public string Comissao { get; set; }
        public string ImpostoSeloComissao { get; set; }
        public string TotalComissao { get; set; }
    }
}
