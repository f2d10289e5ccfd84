/*
 * Carries one NrConta string, which is null when the caller leaves it unset.
 */
using AlriTo.Core.Data;

namespace MelraTia.Core.Input.MyProject
{
    public class ConsultaCompletaInputData : InputData
    {
        public string NrConta { get; set; }
    }
}
