namespace AlriTo.Core.Application
{
    /// <summary>
    /// State of the running app shared between screens: whether a credit revoke is waiting for the
    /// account balance to be authorised, and the server's message that asks for it.
    /// </summary>
    public class AlriToApplication
    {
        public static AlriToApplication Instance { get; } = new AlriToApplication();

        public bool HasBalanceToRevoke { get; set; }

        public string BalanceAuthorizationMessage { get; set; }
    }
}
