/*
 * Posts one ReplaceCardInputCard through MobileInputWithCredentials, with the matrix-card values
 * in the header.
 */
namespace meltania.Proxies.Cartoes
{
    public class ReplaceCardMobileInput : MobileInputWithCredentials<ReplaceCardInput> { }

    public class ReplaceCardInput
    {
        public ReplaceCardInputCard card { get; set; }
    }
}
