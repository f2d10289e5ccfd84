/*
 * List form of the single-goal request: each GoalWithdrawDto has the same id, amount and CloseGoal
 * fields as WithdrawFromGoalInput, and the reply adds nothing.
 */
using System.Collections.Generic;

namespace meltania.Proxies.MyProject
{
    public class WithdrawFromGoalsMobileInput : MobileInput<WithdrawFromGoalsInput> { }

    public class WithdrawFromGoalsInput
    {
        public List<GoalWithdrawDto> GoalWithdrawDto { get; set; }
    }

    public class WithdrawFromGoalsOutput : MethodOutput
    {
    }
}
