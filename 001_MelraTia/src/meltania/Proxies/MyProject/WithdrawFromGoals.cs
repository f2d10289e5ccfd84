using System.Collections.Generic;

namespace meltania.Proxies.MyProject
{
    public class WithdrawFromGoalsMobileInput
    {
        public WithdrawFromGoalsMobileInput()
        {
            Input = new WithdrawFromGoalsInput();
        }

        public WithdrawFromGoalsInput Input { get; set; }
    }

    public class WithdrawFromGoalsInput
    {
        public List<GoalWithdrawDto> GoalWithdrawDto { get; set; }
    }

    public class WithdrawFromGoalsOutput : MethodOutput
    {
    }
}
