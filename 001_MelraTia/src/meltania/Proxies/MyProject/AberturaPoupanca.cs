/*
 * Posts product and term fields through a wrapper named AberturaPoupanalriToInput; the reply
 * extends TransactionOutput and adds NrContaDepositoPrazo.
 */
namespace meltania.Proxies.MyProject
{
    public class AberturaPoupanalriToInput : MobileInput<AberturaPoupancaInput> { }

    public class AberturaPoupancaInput
    {
        public string SubscriptionId { get; set; }
        public string Produto { get; set; }
        public string DoAssociada { get; set; }
        public int Prazo { get; set; }
        public string TipoPrazo { get; set; }
        /// <summary>
        /// These are bools here, where AberturaContaInput uses strings; both default to false when
        /// not set.
        /// </summary>
        public bool Renovacao { get; set; }
        public bool Capitalizacao { get; set; }
    }

    public class AberturaPoupancaOutput : TransactionOutput
    {
        public string NrContaDepositoPrazo { get; set; }
    }
}
