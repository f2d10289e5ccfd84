/*
 * Request and reply shapes that send one goal id and get back a list of goal ids, all plain
 * strings rather than Guids.
 */
using System.Collections.Generic;

namespace meltania.Proxies.MyProject
{
    public class GetTransferGoalTargetsMobileInput : MobileInput<GetTransferGoalTargetsInput> { }

    public class GetTransferGoalTargetsInput
    {
        public string GoalId { get; set; }
    }

    public class GetTransferGoalTargetsOutput : MethodOutput
    {
        public List<string> GoalIds { get; set; }
    }
}
