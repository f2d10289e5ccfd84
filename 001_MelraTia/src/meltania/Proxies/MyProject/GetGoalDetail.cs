/*
 * Posts a GoalId and receives a GoalDto with a History list of GoalTransactionVisionDto entries.
 */
using System.Collections.Generic;

namespace meltania.Proxies.MyProject
{
    public class GetGoalDetailMobileInput : MobileInput<GetGoalDetailInput> { }

    public class GetGoalDetailInput
    {
        public string GoalId { get; set; }
    }

    public class GetGoalDetailOutput : MethodOutput
    {
        public GoalDto Goal { get; set; }
        public List<GoalTransactionVisionDto> History { get; set; }
    }
}
