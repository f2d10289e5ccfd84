/*
 * Input data for a commission: source and destination accounts, value date and decimal amount.
 */
using System;

namespace AlriTo.Core.Data
{
    public class ComissaoTransferenciaInterbancariaData : InputData
    {
        public string ContaOrigem;

        public string ContaDestino;

        public DateTime DataValor;

        public decimal Montante;
    }
}
