namespace meltania.Proxies.MyProject
{
    public class TransferGoalBalanceMobileInput
    {
        public TransferGoalBalanceMobileInput()
        {
            Input = new TransferGoalBalanceInput();
        }

        public TransferGoalBalanceInput Input { get; set; }
    }

    public class TransferGoalBalanceInput
    {
        public string SourceGoalId { get; set; }
        public string TargetGoalId { get; set; }
        public decimal? TransferAmount { get; set; }
    }

    public class TransferGoalBalanceOutput : MethodOutput
    {
    }
}
