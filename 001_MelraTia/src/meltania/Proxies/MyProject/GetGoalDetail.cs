using System.Collections.Generic;

namespace meltania.Proxies.MyProject
{
    public class GetGoalDetailMobileInput
    {
        public GetGoalDetailMobileInput()
        {
            Input = new GetGoalDetailInput();
        }

        public GetGoalDetailInput Input { get; set; }
    }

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
