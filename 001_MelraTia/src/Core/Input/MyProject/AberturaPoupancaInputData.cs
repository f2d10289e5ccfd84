/*
 * Holds strings for SubscriptionId, Produto, DoAssociada and TipoPrazo, an int Prazo and two
 * bools; unset numbers read 0 and unset flags read false.
 */
using AlriTo.Core.Data;

namespace MelraTia.Core.Input.MyProject
{
    public class AberturaPoupancaInputData : InputData
    {
        public string SubscriptionId { get; set; }

        public string Produto { get; set; }

        public string DoAssociada { get; set; }

        public int Prazo { get; set; }

        public string TipoPrazo { get; set; }

        /// <summary>
        /// Renovacao and Capitalizacao are bools here, whereas AberturaContaInputData stores fields
        /// of the same names as strings.
        /// </summary>
        public bool Renovacao { get; set; }

        public bool Capitalizacao { get; set; }
    }
}
