/*
 * Holds two strings, a decimal Montante and a DateTime DataValor. If they are not set, Montante
 * reads 0 and DataValor reads DateTime.MinValue.
 */
using System;
using AlriTo.Core.Data;

namespace MelraTia.Core.Input.MyProject
{
    /// <summary>
    /// LevantamentoPp.
    /// </summary>
    public class LevantamentoPpInputData : InputData
    {
        public string NrDoAssociada { get; set; }

        public string NrContaPp { get; set; }

        public decimal Montante { get; set; }

        public DateTime DataValor { get; set; }
    }
}
