/*
 * Requests an account list with no parameters. The output returns
 * ContaCCOPorAdesaoParticularDetalhe entries plus a MORE string.
 */
using System.Collections.Generic;

namespace meltania.Proxies.CAPronto
{
    public class ConsultaContas_CCO_PorAdesaoParticularMobileInput : MobileInput<ConsultaContas_CCO_PorAdesaoParticularInput> { }

    public class ConsultaContas_CCO_PorAdesaoParticularInput
    {
    }

    public class ConsultaContas_CCO_PorAdesaoParticularOutput : MethodOutput
    {
        public List<ContaCCOPorAdesaoParticularDetalhe> Contas { get; set; }
        public string MORE { get; set; }
    }
}
