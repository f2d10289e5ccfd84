/*
 * Flat result of a credit calculation, holding ids, costs, fees, taxes, rates, term and amounts,
 * plus ObjectDescription proxies for the destination, frequency, guarantee and index fields. Every
 * fee, rate and amount is a nullable double, so null marks a value that was not returned, which
 * differs from 0.
 */
using DorroVan;

namespace MelraTia.Core.Output.ObsaBex
{
    public class CalculateOutputData : OutputData
    {
        /// <summary>
        /// This is a non-nullable long, so an unset id reads 0, unlike every other numeric member.
        /// </summary>
        public long IdCalculation { get; set; }

        /// <summary>
        /// A separate string id, and nothing here ties it to IdCalculation.
        /// </summary>
        public string IdCalculationProtect { get; set; }

        // Total Cost Credit
        public double? TotalCostCredit { get; set; }

        // Insurance
        public double? Insurance { get; set; }

        // Processing Fees
        public double? ProcessingFees { get; set; }

        // Comissões Abertura
        public double? OpeningComissions { get; set; }

        // Prestação
        public double? InstallmentTotal { get; set; }

        public string RateType { get; set; }

        public double? Rate { get; set; }

        /// <summary>
        /// Taeg and ValidTAEG are independent nullable doubles, and nothing here checks one against
        /// the other.
        /// </summary>
        public double? Taeg { get; set; }

        public meltania.Proxies.CAPronto.ObjectDescription CreditDestination { get; set; }

        public double? InstallmentMonth { get; set; }

        public double? Term { get; set; }

        // Valor do empréstimo
        public double? Total { get; set; }

        public meltania.Proxies.CAPronto.ObjectDescription PaymentFrequency { get; set; }

        /// <summary>
        /// A nullable int and the only integer count in the class.
        /// </summary>
        public int? NumberStakeholders { get; set; }

        public meltania.Proxies.CAPronto.ObjectDescription GuaranteeType { get; set; }

        //taxa de referência
        public double? RateReference { get; set; }

        //imposto de selo
        public double? TaxIS { get; set; }

        //avaliação imóvel
        public double? EvaluationFees { get; set; }

        //emolumentos
        public double? ManagementFees { get; set; }

        //registos bancários
        public double? RegisterFees { get; set; }

        //distract de hipoteca
        public double? MortageDistract { get; set; }

        //registo na conservatória
        public double? LandRegistration { get; set; }

        //manutenção de conta
        public double? AccountMaintenance { get; set; }

        public string ExternalReference { get; set; }

        public double? RateIndex { get; set; }

        public meltania.Proxies.CAPronto.ObjectDescription RateIndexType { get; set; }

        public meltania.Proxies.CAPronto.ObjectDescription IdRegrIndex { get; set; }

        public double? ValidTAEG { get; set; }

        //IMT
        public double? IMT { get; set; }
    }
}
