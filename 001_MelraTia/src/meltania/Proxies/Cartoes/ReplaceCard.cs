namespace meltania.Proxies.Cartoes
{
    public class ReplaceCardMobileInput : MethodInputWithCredentialsHeader
    {
        public ReplaceCardMobileInput()
        {
            Input = new ReplaceCardInput();
        }

        public ReplaceCardInput Input { get; set; }
    }

    public class ReplaceCardInput
    {
        public ReplaceCardInputCard card { get; set; }
    }
}
