
/*
 * Plain settable holder for one CAP credit simulation and its costs, with no logic of its own.
 */
namespace MelraTia.Core.Application.CAPronto
{
    /// <summary>
    /// Helper class for CAP credit
    /// </summary>
    public class CapCreditCache
    {
        public long IdSimulation { get; set; }

        /// <summary>
        /// The nullable amounts and the proposal id stay null until set, which keeps "not known"
        /// apart from zero; IdSimulation, UpperLimit and Total default to 0.
        /// </summary>
        public long? IdProposal { get; set; }

        public decimal UpperLimit { get; set; }

        public double? Term { get; set; }

        public decimal Total { get; set; }

        public bool IsCrcAuthGiven { get; set; }
        public double? TotalCreditCost { get; set; }
        public double? ProcessingFees { get; set; }
        public double? OpeningCommissions { get; set; }
        public double? TaxIS { get; set; }
        public double? InstallmentTotal { get; set; }
        public string RateType { get; set; }
        public double? Rate { get; set; }
        public double? Taeg { get; set; }
        public double? InsuranceFees { get; set; }
    }
}
