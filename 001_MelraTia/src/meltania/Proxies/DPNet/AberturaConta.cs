/*
 * Posts Produto, NrDOAssociada, NrUnidades and the other terms through MobileInputWithCredentials.
 * The reply extends TransactionOutput, so it carries PmcLogEntryID, MessageType and Payload
 * besides NrContaDepositoPrazo and MontanteExtenso.
 */
using meltania.Proxies;

namespace AlriTo.Core.Framework.Proxies.DPNet
{
    public class AberturaContaMobileInput : MobileInputWithCredentials<AberturaContaInput> { }

    public class AberturaContaInput
    {
        public string Produto { get; set; }
        public string NrDOAssociada { get; set; }
        public int NrUnidades { get; set; }
        public string TipoPrazo { get; set; }
        public string Renovacao { get; set; }
        public string Capitalizacao { get; set; }
        public decimal Montante { get; set; }
    }

    public class AberturaContaOutput : TransactionOutput
    {
        public string NrContaDepositoPrazo { get; set; }
        public string MontanteExtenso { get; set; }
    }
}
