/*
 * Input data for a calculation call: the amount and term, the goal and rate ids, and the customer
 * and campaign details it needs.
 */
using System;
using AlriTo.Core.Data;

namespace MelraTia.Core.Input.ObsaBex
{
    public class CalculateInputData : InputData
    {
        public double Ammount { get; set; }
        public int Term { get; set; }
        public string IdGoal { get; set; }
        public string IdRate { get; set; }
        public string ProponentNumber { get; set; }
        public double CampaignPlafond { get; set; }
        public DateTime Birthday { get; set; }
        public string CreditFamily { get; set; }
        public string ExternalChannelId { get; set; }
    }
}
