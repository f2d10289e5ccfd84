namespace MelraTia.Core.HttpRequests.Utils.CMD
{
    /// <summary>
    /// Where the account-opening service is reached: the bank server of the environment, with the
    /// routes built as Product/Version/endpoint.
    /// </summary>
    public class CmdServicesConfig
    {
        public string Host { get; } = AlriTo.Core.Utils.Environment.ServerUrl;

        public string ApiSubscriptionKey { get; } = "<subscription-key>";

        public string Version { get; } = "v1";

        public string Product { get; } = "CMD";
    }
}
