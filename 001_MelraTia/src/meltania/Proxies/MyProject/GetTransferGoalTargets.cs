using System.Collections.Generic;

namespace meltania.Proxies.MyProject
{
    public class GetTransferGoalTargetsMobileInput
    {
        public GetTransferGoalTargetsMobileInput()
        {
            Input = new GetTransferGoalTargetsInput();
        }

        public GetTransferGoalTargetsInput Input { get; set; }
    }

    public class GetTransferGoalTargetsInput
    {
        public string GoalId { get; set; }
    }

    public class GetTransferGoalTargetsOutput : MethodOutput
    {
        public List<string> GoalIds { get; set; }
    }
}
