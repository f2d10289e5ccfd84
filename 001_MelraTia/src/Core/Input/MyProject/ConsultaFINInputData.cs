/*
 * Holds string fields plus an Int32 NrUnidades that is 0 unless set. Renovacao is a string here,
 * not a bool as in AberturaPoupancaInputData.
 */
using System;
using AlriTo.Core.Data;

namespace MelraTia.Core.Input.MyProject
{
    public class ConsultaFINInputData : InputData
    {
        public string NrDOAssociada { get; set; }

        public string Produto { get; set; }

        public Int32 NrUnidades { get; set; }

        public string TipoPrazo { get; set; }

        public string Renovacao { get; set; }

        public string NrContaDepositoPrazo { get; set; }
    }
}
