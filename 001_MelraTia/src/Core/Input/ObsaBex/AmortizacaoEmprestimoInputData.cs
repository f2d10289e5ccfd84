/*
 * Input data holding SubscriptionId, NrContaEmprestimo and NrContaDOAssociada as strings, and
 * Montante as a decimal.
 */
using AlriTo.Core.Data;
using AlriTo.Core.Framework.Proxies.CardWallets;

namespace MelraTia.Core.Input.ObsaBex
{
    public class AmortizacaoEmprestimoInputData : InputData
    {
        public string SubscriptionId { get; set; }
        public string NrContaEmprestimo { get; set; }
        public decimal Montante { get; set; }
        public string NrContaDOAssociada { get; set; }
    }
}
