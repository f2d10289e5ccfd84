namespace meltania.Proxies.MyProject
{
    public class WithdrawFromGoalMobileInput
    {
        public WithdrawFromGoalMobileInput()
        {
            Input = new WithdrawFromGoalInput();
        }

        public WithdrawFromGoalInput Input { get; set; }
    }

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
