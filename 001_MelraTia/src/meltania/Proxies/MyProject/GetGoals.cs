/*
 * Request and reply shapes for fetching goals: the input has no fields, and the reply gives an
 * account id, a nullable total and a list of GoalDto.
 */
using System.Collections.Generic;

namespace meltania.Proxies.MyProject
{
    public class GetGoalsMobileInput : MobileInput<GetGoalsInput> { }

    public class GetGoalsInput
    {
    }

    public class GetGoalsOutput : MethodOutput
    {
        public string SavingAccountId { get; set; }
        public decimal? TotalBalance { get; set; }
        public List<GoalDto> Goals { get; set; }
    }
}
