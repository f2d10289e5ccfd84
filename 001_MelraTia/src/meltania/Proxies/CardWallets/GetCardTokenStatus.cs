/*
 * Asks for a card's token status by card number and wallet, and returns that status as a single
 * string.
 */
using meltania.Proxies;

namespace AlriTo.Core.Framework.Proxies.CardWallets
{
    public class GetCardTokenStatusMobileInput : MobileInput<GetCardTokenStatusInput> { }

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
