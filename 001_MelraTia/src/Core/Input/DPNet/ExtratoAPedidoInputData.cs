/*
 * Request with mostly string fields plus int and DateTime values; unset ints read 0 and unset
 * dates read DateTime.MinValue.
 */
using System;
using AlriTo.Core.Data;

namespace MelraTia.Core.Input.DPNet
{
    public class ExtratoAPedidoInputData : InputData
    {
        public string NrConta { get; set; }

        public int NrMaximoRegistos { get; set; }

        public string NrExtrato { get; set; }

        /// <summary>
        /// DataInicio and DataFim are independent properties; this class does not check that the
        /// start date comes before the end date.
        /// </summary>
        public DateTime DataInicio { get; set; }

        public DateTime DataFim { get; set; }

        /// <summary>
        /// BloquearConta is an int rather than a bool, so it accepts any int value and defaults to
        /// 0.
        /// </summary>
        public int BloquearConta { get; set; }

        public string SEQ { get; set; }

        public string Saldo { get; set; }

        public string CodTransaccaoLocal { get; set; }

        public string CodBalcao { get; set; }

        public string SubscriptionId { get; set; }
    }
}
