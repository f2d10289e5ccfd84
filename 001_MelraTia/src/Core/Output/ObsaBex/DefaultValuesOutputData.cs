/*
 * Result that mixes double, int and string values with a list of DefaultValues items; the list
 * property has the same name as its element type.
 */
using System.Collections.Generic;
using meltania.Proxies.CAPronto;
using DorroVan;

namespace MelraTia.Core.Output.ObsaBex
{
    public class DefaultValuesOutputData : OutputData
    {
        public double Rate { get; set; }
        public double EntrMinPer { get; set; }
        public double EntrMaxPer { get; set; }
        public int IdadeMaxima { get; set; }
        public int IdadeMinima { get; set; }
        /// <summary>
        /// LtvMaxPer and LtvMinPer are int, while EntrMinPer and EntrMaxPer are double, so only the
        /// Entr pair can hold fractions such as 12.5.
        /// </summary>
        public int LtvMaxPer { get; set; }
        public int LtvMinPer { get; set; }
        /// <summary>
        /// CanSimula is a double rather than a bool, so it holds a number and defaults to 0.
        /// </summary>
        public double CanSimula { get; set; }
        public string InstallmentType { get; set; }
        public List<DefaultValues> DefaultValues { get; set; }
    }
}
