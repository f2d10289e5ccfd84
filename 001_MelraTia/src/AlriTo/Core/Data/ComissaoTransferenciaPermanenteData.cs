/*
 * Input data for a commission: source and destination accounts, value date and amount.
 */
using System;

namespace AlriTo.Core.Data
{
    public class ComissaoTransferenciaPermanenteData : InputData
    {
        public string ContaOrigem;

        public string ContaDestino;

        public DateTime DataValor;

        public decimal Montante;
    }
}
