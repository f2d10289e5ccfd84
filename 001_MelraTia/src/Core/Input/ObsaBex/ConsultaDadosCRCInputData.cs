using AlriTo.Core.Data;

namespace MelraTia.Core.Input.ObsaBex
{
    /// <summary>
    /// Input data carrying a single Nif string.
    /// </summary>
    public class ConsultaDadosCRCInputData : InputData
    {
        public string Nif { get; set; }
    }
}
