using System.Collections.Generic;

namespace meltania.Proxies.MyProject
{
    public class GetGoalsMobileInput
    {
        public GetGoalsMobileInput()
        {
            Input = new GetGoalsInput();
        }

        public GetGoalsInput Input { get; set; }
    }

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
