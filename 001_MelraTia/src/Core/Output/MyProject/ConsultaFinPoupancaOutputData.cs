/*
 * Wraps a single FinPoupancasOutputDetalhe proxy object as Detalhe.
 */
using DorroVan;
using meltania.Proxies.MyProject;


namespace MelraTia.Core.Output.MyProject
{
    public class ConsultaFinPoupancaOutputData : OutputData
    {
        public FinPoupancasOutputDetalhe Detalhe { get; set; }
    }
}
