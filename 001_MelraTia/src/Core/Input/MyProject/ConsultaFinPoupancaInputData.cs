/*
 * Carries one NrContaPoupanca string, which is null until the caller sets it.
 */
using AlriTo.Core.Data;

namespace MelraTia.Core.Input.MyProject
{
    public class ConsultaFinPoupancaInputData : InputData
    {
        public string NrContaPoupanca { get; set; }
    }
}
