/*
 * Input data carrying a single account number, NrConta.
 */
using AlriTo.Core.Data;

namespace MelraTia.Core.Input.ObsaBex
{
    public class ConsultaContaDetalhe_CCO_PorAdesaoParticularInputData : InputData
    {
        public string NrConta { get; set; }
    }
}
