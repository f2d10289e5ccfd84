/*
 * Input data with a treasury account number, value date and invoice amount for a commission.
 */
using System;

namespace AlriTo.Core.Data
{
    public class ComissaoCriarAgendamentoTesourariaData : InputData
    {

        public string NrContaCATesouraria;

        public DateTime DataValor;

        public decimal ValorFactura;

    }
}
