/*
 * Holds the NrCtaPp, NrCtaContrapartida and IdCanal strings plus a decimal Montante, which
 * defaults to 0.
 */
using AlriTo.Core.Data;

namespace MelraTia.Core.Input.MyProject
{
    public class TransferenciaPpInputData : InputData
    {
        public string NrCtaPp { get; set; }

        public decimal Montante { get; set; }

        public string NrCtaContrapartida { get; set; }

        public string IdCanal { get; set; }
    }
}
