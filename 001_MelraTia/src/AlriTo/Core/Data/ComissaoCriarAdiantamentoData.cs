/*
 * Input data for a commission lookup: treasury account number, value date and invoice amount.
 */
using System;

namespace AlriTo.Core.Data
{
    public class ComissaoCriarAdiantamentoData : InputData
    {
        public string NrContaCATesouraria;

        public DateTime DataValor;

        public decimal ValorFactura;
    }
}
