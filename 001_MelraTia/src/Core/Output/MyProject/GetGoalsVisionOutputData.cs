/*
 * Carries a savings account id, a nullable total balance, the goal count and its limit, and
 * category entries; the count and the limit are ints that read 0 when unset.
 */
using System.Collections.Generic;
using DorroVan;
using Newtonsoft.Json;
using meltania.Proxies.MyProject;

namespace MelraTia.Core.Output.MyProject
{
    public class GetGoalsVisionOutputData : OutputData
    {
        public string SavingsAccountId { get; set; }

        public decimal? TotalBalance { get; set; }

        public int GoalsCount { get; set; }

        public int GoalsCountLimit { get; set; }

        public List<CategoryVisionDto> Categories { get; set; }

        /// <summary>
        /// This is a public field, not a property, and JsonIgnore keeps it out of Newtonsoft JSON;
        /// it starts as false.
        /// </summary>
        [JsonIgnore]
        public bool ShouldRefreshChart = false;

    }
}
