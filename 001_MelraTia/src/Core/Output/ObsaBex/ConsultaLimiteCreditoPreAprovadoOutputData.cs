using System.Collections.Generic;
using meltania.Proxies.CAPronto;
using DorroVan;

namespace MelraTia.Core.Output.ObsaBex
{
    /// <summary>
    /// Consulta de limite de credito pre-aprovado.
    /// </summary>
    public class ConsultaLimiteCreditoPreAprovadoOutputData : OutputData
    {
        /// <summary>
        /// Lista de Produtos de Crédito Habitação pré-aprovados e Contas de Crédito disponíveis.
        /// </summary>
        public List<ConsultaLimiteCreditoPreAprovadoOutputListaProdutos> ListaProdutos { get; set; }
    }
}
