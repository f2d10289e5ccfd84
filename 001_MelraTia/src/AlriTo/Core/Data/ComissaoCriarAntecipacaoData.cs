/*
 * Input data for a commission: account number, value date and invoice amount.
 */
using System;

namespace AlriTo.Core.Data
{
    public class ComissaoCriarAntecipacaoData : InputData
    {
        public string NrConta;

        public DateTime DataValor;

        public decimal ValorFactura;
    }
}
