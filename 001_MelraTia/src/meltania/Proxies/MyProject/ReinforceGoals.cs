using System.Collections.Generic;

namespace meltania.Proxies.MyProject
{
    public class ReinforceGoalsMobileInput
    {
        public ReinforceGoalsMobileInput()
        {
            Input = new ReinforceGoalsInput();
        }

        public ReinforceGoalsInput Input { get; set; }
    }

    public class ReinforceGoalsInput
    {
        public List<GoalReinforcementDto> GoalReinforcementDto { get; set; }
    }

    public class ReinforceGoalsOutput : MethodOutput
    {
    }
}
