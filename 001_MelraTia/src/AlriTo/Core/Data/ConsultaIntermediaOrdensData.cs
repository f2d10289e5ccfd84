/*
 * Input data for an intermediate order query on an investment account: fund, operation type,
 * valuation date, unit count and asset value.
 */
using System;

namespace AlriTo.Core.Data
{
    public class ConsultaIntermediaOrdensData : InputData
    {
        public string SubscriptionId;

        public string NrContaInvestimento;

        public string Fundo;

        public int TipoOperacao;

        public DateTime DataValorizacao;

        public decimal NrUPS;

        /// <summary>
        /// Travels with NrUPS, so a zero unit count can be told apart from a count that was not
        /// supplied.
        /// </summary>
        public bool NrUPSSpecified;

        public decimal ValorPatrimonial;
    }
}
