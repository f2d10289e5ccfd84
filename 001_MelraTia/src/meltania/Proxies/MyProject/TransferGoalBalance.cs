/*
 * Request and reply shapes naming source and target goal ids and a nullable amount, which, unlike
 * WithdrawFromGoalInput.Amount, can be left null.
 */
namespace meltania.Proxies.MyProject
{
    public class TransferGoalBalanceMobileInput : MobileInput<TransferGoalBalanceInput> { }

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
