/*
 * Request and reply shapes that send a list of goal id and amount pairs in one call; the reply
 * adds nothing to MethodOutput.
 */
using System.Collections.Generic;

namespace meltania.Proxies.MyProject
{
    public class ReinforceGoalsMobileInput : MobileInput<ReinforceGoalsInput> { }

    public class ReinforceGoalsInput
    {
        public List<GoalReinforcementDto> GoalReinforcementDto { get; set; }
    }

    public class ReinforceGoalsOutput : MethodOutput
    {
    }
}
