/*
 * Request and reply shapes that send one nullable balance, where null stays distinct from 0, and
 * return a bool that reads false when unset.
 */
namespace meltania.Proxies.MyProject
{
    public class SyncAccountMobileInput : MobileInput<SyncAccountInput> { }

    public class SyncAccountInput
    {
        public decimal? SavingsAccountBalance { get; set; }
    }

    public class SyncAccountOutput : MethodOutput
    {
        public bool Result { get; set; }
    }
}
