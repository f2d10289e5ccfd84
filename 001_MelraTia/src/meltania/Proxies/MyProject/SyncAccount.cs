namespace meltania.Proxies.MyProject
{
    public class SyncAccountMobileInput
    {
        public SyncAccountMobileInput()
        {
            Input = new SyncAccountInput();
        }

        public SyncAccountInput Input { get; set; }
    }

    public class SyncAccountInput
    {
        public decimal? SavingsAccountBalance { get; set; }
    }

    public class SyncAccountOutput : MethodOutput
    {
        public bool Result { get; set; }
    }
}
