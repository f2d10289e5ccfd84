using DorroVan;
using meltania.Proxies.CAPronto;

namespace MelraTia.Core.Output.ObsaBex
{
    /// <summary>
    /// UpdatePreAprovedLimits.
    /// </summary>
    public class UpdatePreAprovedLimitsOutputData : OutputData
    {
        /// <summary>
        /// Placeholder for a value.
        /// </summary>
        public string Dummy { get; set; }

        /// <summary>
        /// Product Limit.
        /// </summary>
        public ProductLimit ProductLimit { get; set; }
    }
}
