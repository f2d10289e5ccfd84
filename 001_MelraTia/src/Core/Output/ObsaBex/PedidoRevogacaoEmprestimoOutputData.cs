/*
 * Declares a result with a payment type, a transaction date, an amount and an
 * ElementoRevogacaoCollection, plus ElementoRevogacao, a plain class that does not derive from
 * OutputData.
 */
using System;
using DorroVan;

namespace MelraTia.Core.Output.ObsaBex
{
    public class PedidoRevogacaoEmprestimoOutputData : OutputData
    {
        public string TipoPagamento { get; set; }
        public DateTime DataTransaccao { get; set; }
        public decimal Montante { get; set; }
        public ElementoRevogacaoCollection ListaElementos { get; set; }
    }

    /// <summary>
    /// Each element pairs a Valor with a separate ValorIS and DescricaoIS. Sequencia is an int that
    /// reads 0 when unset.
    /// </summary>
    public class ElementoRevogacao  
    {
        public int Sequencia { get; set; }
        public string NomeElemento { get; set; }
        public string Descricao { get; set; }
        public decimal Valor { get; set; }
        public decimal ValorIS { get; set; }
        public string DescricaoIS { get; set; }
        public string TipoElemento { get; set; }
    }
}
