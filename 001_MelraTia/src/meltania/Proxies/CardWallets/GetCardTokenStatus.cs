using meltania.Proxies;

namespace AlriTo.Core.Framework.Proxies.CardWallets
{
    public class GetCardTokenStatusMobileInput
    {
        public GetCardTokenStatusMobileInput()
        {
            Input = new GetCardTokenStatusInput();
        }

        public GetCardTokenStatusInput Input { get; set; }
    }

    public class GetCardTokenStatusInput
    {
        public string CardNumber { get; set; }
        public string Wallet { get; set; }
    }

    public class GetCardTokenStatusOutput : MethodOutput
    {
        public string CardTokenStatus { get; set; }
    }
}
