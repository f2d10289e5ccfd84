using AlriTo.Core.Data;

namespace MelraTia.Core.Input.ObsaBex
{
    /// <summary>
    /// Input data with a subscription, a loan account, its linked account and a decimal amount.
    /// </summary>
    public class RevogacaoEmprestimoInputData : InputData
    {
        public string SubscriptionId { get; set; }
        public string NrContaEmprestimo { get; set; }
        public decimal Montante { get; set; }
        public string NrContaDOAssociada { get; set; }
    }
}
