/*
 * Request and reply shapes for a per-category summary: an input with no fields, and a reply with
 * an account id, a nullable total, two int counts and a CategoryVisionDto list.
 */
using System.Collections.Generic;

namespace meltania.Proxies.MyProject
{
    public class GetGoalsVisionMobileInput : MobileInput<GetGoalsVisionInput> { }

    public class GetGoalsVisionInput
    {
    }

    public class GetGoalsVisionOutput : MethodOutput
    {
        public string SavingsAccountId { get; set; }
        public decimal? TotalBalance { get; set; }
        public int GoalsCount { get; set; }
        /// <summary>
        /// Plain int beside GoalsCount; nothing here compares the two, and both read 0 when unset.
        /// </summary>
        public int GoalsCountLimit { get; set; }
        public List<CategoryVisionDto> Categories { get; set; }
    }
}
