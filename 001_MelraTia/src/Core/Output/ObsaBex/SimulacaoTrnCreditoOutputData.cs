/*
 * Result with TipoPagamento, DataTransaccao, Montante and ListaElementos, like
 * PedidoRevogacaoEmprestimoOutputData except that the elements are a List of Elemento.
 */
using System;
using System.Collections.Generic;
using AlriTo.Core.Framework.Proxies.ObsaBex;
using DorroVan;

namespace MelraTia.Core.Output.ObsaBex
{
    public class SimulacaoTrnCreditoOutputData : OutputData
    {
        public string TipoPagamento { get; set; }
        public DateTime DataTransaccao { get; set; }
        public decimal Montante { get; set; }
        public List<Elemento> ListaElementos { get; set; }
        
    }
}
