/*
 * Request and response for a credit calculation. CalculateInput sends an amount, a term, goal and
 * rate identifiers and a birthday. CalculateOutput returns an id plus a breakdown of rates, fees
 * and totals. Most numeric results are nullable doubles, so an absent value stays null rather than
 * 0, while IdCalculation is a plain long that defaults to 0.
 */
using System;

namespace meltania.Proxies.CAPronto
{
    public class CalculateMobileInput : MobileInput<CalculateInput> { }

    public class CalculateInput
    {
        /// <summary>
        /// The property name is spelled Ammount, and that spelling is the member name that callers
        /// and serializers bind to.
        /// </summary>
        public double Ammount { get; set; }
        public int Term { get; set; }
        public string IdGoal { get; set; }
        public string IdRate { get; set; }
        public string ProponentNumber { get; set; }
        public double CampaignPlafond { get; set; }
        /// <summary>
        /// Birthday is a non-nullable DateTime, so leaving it unset sends DateTime.MinValue.
        /// </summary>
        public DateTime Birthday { get; set; }
        public string CreditFamily { get; set; }
        public string ExternalChannelId { get; set; }
    }

    public class CalculateOutput : MethodOutput
    {
        public long IdCalculation { get; set; }
        public string IdCalculationProtect { get; set; }
        public double? TotalCostCredit { get; set; }
        public double? Insurance { get; set; }
        public double? ProcessingFees { get; set; }
        public double? OpeningComissions { get; set; }
        public double? InstallmentTotal { get; set; }
        public string RateType { get; set; }
        public double? Rate { get; set; }
        public double? Taeg { get; set; }
        /// <summary>
        /// ObjectDescription declares no properties, so this field and the other three of the same
        /// type only tell whether an object was returned.
        /// </summary>
        public meltania.Proxies.CAPronto.ObjectDescription CreditDestination { get; set; }
        public double? InstallmentMonth { get; set; }
        /// <summary>
        /// Term is a nullable double here but an int in CalculateInput, so copying it back to an
        /// input needs an explicit conversion and a null check.
        /// </summary>
        public double? Term { get; set; }
        public double? Total { get; set; }
        public meltania.Proxies.CAPronto.ObjectDescription PaymentFrequency { get; set; }
        public int? NumberStakeholders { get; set; }
        public meltania.Proxies.CAPronto.ObjectDescription GuaranteeType { get; set; }
        public double? RateReference { get; set; }
        public double? TaxIS { get; set; }
        public double? EvaluationFees { get; set; }
        public double? ManagementFees { get; set; }
        public double? RegisterFees { get; set; }
        public double? MortageDistract { get; set; }
        public double? LandRegistration { get; set; }
        public double? AccountMaintenance { get; set; }
        public string ExternalReference { get; set; }
        public double? RateIndex { get; set; }
        public meltania.Proxies.CAPronto.ObjectDescription RateIndexType { get; set; }
        public meltania.Proxies.CAPronto.ObjectDescription IdRegrIndex { get; set; }
        public double? ValidTAEG { get; set; }
        public double? IMT { get; set; }
    }
}
