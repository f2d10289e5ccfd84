using System;
using AlriTo.Core.Data;

namespace MelraTia.Core.Input.ObsaBex
{
    /// <summary>
    /// Input data with an account, an option, an operation date and a decimal amount.
    /// </summary>
    public class SimulacaoTrnCreditoInputData : InputData
    {
        public string NrConta { get; set; }
        public string Opcao { get; set; }
        public DateTime DataOperacao { get; set; }
        public decimal Montante { get; set; }
    }
}
