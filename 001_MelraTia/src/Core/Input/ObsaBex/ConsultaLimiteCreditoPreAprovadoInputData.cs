using AlriTo.Core.Data;

namespace MelraTia.Core.Input.ObsaBex
{
    /// <summary>
    /// Input data with three strings: NrCliente, Produto and Canal.
    /// </summary>
    public class ConsultaLimiteCreditoPreAprovadoInputData : InputData
    {
        public string NrCliente { get; set; }
        public string Produto { get; set; }
        public string Canal { get; set; }
    }
}
