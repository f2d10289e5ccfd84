/*
 * Fetches defaults for a goal, rate and credit family. The output holds percentage bounds, age
 * bounds, an installment type and a list of per-rubric DefaultValues ranges.
 */
using System.Collections.Generic;

namespace meltania.Proxies.CAPronto
{
    public class DefaultValuesMobileInput : MobileInput<DefaultValuesInput> { }

    public class DefaultValuesInput
    {
        public string IdGoal { get; set; }
        public string IdRate { get; set; }
        public string CreditFamily { get; set; }
    }

    public class DefaultValuesOutput : MethodOutput
    {
        public double Rate { get; set; }
        public double EntrMinPer { get; set; }
        public double EntrMaxPer { get; set; }
        public int IdadeMaxima { get; set; }
        public int IdadeMinima { get; set; }
        /// <summary>
        /// The Ltv bounds are ints, while the Entr bounds above are doubles.
        /// </summary>
        public int LtvMaxPer { get; set; }
        public int LtvMinPer { get; set; }
        public double CanSimula { get; set; }
        public string InstallmentType { get; set; }
        public List<DefaultValues> DefaultValues { get; set; }
    }
}
