/*
 * Request and reply shapes for one goal: an id, a non-nullable amount that defaults to 0, and a
 * CloseGoal flag that defaults to false.
 */
namespace meltania.Proxies.MyProject
{
    public class WithdrawFromGoalMobileInput : MobileInput<WithdrawFromGoalInput> { }

    public class WithdrawFromGoalInput
    {
        public string GoalId { get; set; }
        public decimal Amount { get; set; }
        public bool CloseGoal { get; set; }
    }

    public class WithdrawFromGoalOutput : MethodOutput
    {
    }
}
