/*
 * Debit-card order request: the string fields default to null, the Int32 TipoCartao defaults to 0,
 * and Angariador is read-only.
 */
using System;
using AlriTo.Core.Data;

namespace MelraTia.Core.Input.Cartoes
{
    public class PedidoCartaoDebitoInputData : InputData
    {
        public string NrConta { get; set; }

        public string NrCliente { get; set; }

        public string NomeNoCartao { get; set; }

        public string BonificacaoPrimeiraAnuidade { get; set; }

        public string BonificacaoAnuidadesSeguintes { get; set; }

        public string TipoDeCartao { get; set; }

        /// <summary>
        /// This Int32 sits beside the string TipoDeCartao; they are separate properties and nothing
        /// in this class keeps them in step.
        /// </summary>
        public Int32 TipoCartao { get; set; }

        public string NumeroCartao { get; set; }

        /// <summary>
        /// Get-only property that returns the same literal on every read; with no setter, callers
        /// cannot assign a different value.
        /// </summary>
        public string Angariador
        {
            get => "92900003";
        }

        public string SubscriptionId { get; set; }
    }
}
