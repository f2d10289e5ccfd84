/*
 * One line of ResumoExtractoContaCartaoRequestData.ExtractoConta: two dates, three description
 * lines, an amount and a debit/credit indicator string, all as settable properties.
 */
using System;
using DorroVan;

namespace AlriTo.Core.Data
{
    public class ResumoExtractoContaCartaoDetalhe
    {
        public DateTime DataMovimento { get; set; }

        public DateTime DataEfectivaMovimento { get; set; }

        public string LinhaDescritivo1 { get; set; }

        public string LinhaDescritivo2 { get; set; }

        public string LinhaDescritivo3 { get; set; }

        public decimal Montante { get; set; }

        public string IndicadorDebitoCredito { get; set; }
    }
}
