/*
 * Request and reply shapes whose credentialed envelope is named LiquidacaoTotalPoupanalriToInput;
 * the input holds three strings and a decimal, and the reply extends TransactionOutput.
 */
using System;

namespace meltania.Proxies.MyProject
{
    public class LiquidacaoTotalPoupanalriToInput : MobileInputWithCredentials<LiquidacaoTotalPoupancaInput> { }

    public class LiquidacaoTotalPoupancaInput
    {
        public string NrCtaPP { get; set; }
        public string IdCanal { get; set; }
        public string SubscriptionId { get; set; }
        public decimal Montante { get; set; }
    }

    public class LiquidacaoTotalPoupancaOutput : TransactionOutput
    {
        /// <summary>
        /// Non-nullable, so an unset value reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime DataInicio { get; set; }
    }
}
