/*
 * Mixes string fields, which default to null, with NrUnidades as an int and Montante as a decimal,
 * which both default to 0.
 */
using AlriTo.Core.Data;

namespace MelraTia.Core.Input.DPNet
{
    /// <summary>
    /// AberturaConta.
    /// </summary>
    public class AberturaContaInputData : InputData
    {
        public string Produto { get; set; }

        public string NrDOAssociada { get; set; }

        public int NrUnidades { get; set; }

        public string TipoPrazo { get; set; }

        public string Renovacao { get; set; }

        public string Capitalizacao { get; set; }

        /// <summary>
        /// Montante is a decimal, so base-10 values such as 0.10 are stored exactly rather than
        /// rounded as a double would round them.
        /// </summary>
        public decimal Montante { get; set; }
    }
}
