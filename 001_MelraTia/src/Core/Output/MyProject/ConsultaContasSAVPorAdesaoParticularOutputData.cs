/*
 * Returns a list of ContaSAVPorAdesaoParticularDetalhe proxy records plus a More string, both null
 * until set.
 */
using System.Collections.Generic;
using DorroVan;
using meltania.Proxies.MyProject;

namespace MelraTia.Core.Output.MyProject
{
    public class ConsultaContasSAVPorAdesaoParticularOutputData : OutputData
    {
        public List<ContaSAVPorAdesaoParticularDetalhe> Contas { get; set; }

        public string More { get; set; }
    }
}
