/*
 * Asks for pre-approved limits by client, product and channel. It gets back one ListaProdutos
 * entry per result, each with decimal available and used amounts.
 */
using System.Collections.Generic;

namespace meltania.Proxies.CAPronto
{
    public class ConsultaLimiteCreditoPreAprovadoMobileInput : MobileInput<ConsultaLimiteCreditoPreAprovadoInput> { }

    public class ConsultaLimiteCreditoPreAprovadoInput
    {
        public string NrCliente { get; set; }
        public string Produto { get; set; }
        public string Canal { get; set; }
    }

    public class ConsultaLimiteCreditoPreAprovadoOutput : MethodOutput
    {
        public List<ConsultaLimiteCreditoPreAprovadoOutputListaProdutos> ListaProdutos { get; set; }
    }
}
