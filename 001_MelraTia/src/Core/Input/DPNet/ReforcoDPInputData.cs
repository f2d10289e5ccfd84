/*
 * Holds the NrCtaDP, NrCtaContrapartida, IdCanal and SubscriptionId strings with a Decimal
 * Montante that defaults to 0.
 */
using System;
using AlriTo.Core.Data;

namespace MelraTia.Core.Input.DPNet
{
    public class ReforcoDPInputData : InputData
    {
        public String NrCtaDP { get; set; }
        public Decimal Montante { get; set; }
        public String NrCtaContrapartida { get; set; }
        public String IdCanal { get; set; }
        public string SubscriptionId { get; set; }
    }
}
