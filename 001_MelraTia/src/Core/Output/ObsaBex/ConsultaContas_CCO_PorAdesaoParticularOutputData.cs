using System.Collections.Generic;
using DorroVan;
using meltania.Proxies.CAPronto;

namespace MelraTia.Core.Output.ObsaBex
{
    /// <summary>
    /// Consulta de Contas de Crédito, por Adesão de Particular.
    /// </summary>
    public class ConsultaContas_CCO_PorAdesaoParticularOutputData : OutputData
    {
        /// <summary>
        /// List of contas to linked to the subscription.
        /// </summary>
        public List<ContaCCOPorAdesaoParticularDetalhe> Contas { get; set; }

        /// <summary>
        /// More available?
        /// </summary>
        public string MORE { get; set; }
    }
}
