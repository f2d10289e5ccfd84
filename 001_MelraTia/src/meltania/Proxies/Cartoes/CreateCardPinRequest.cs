namespace meltania.Proxies.Cartoes
{
    public class CreateCardPinRequestMobileInput
    {
        public CreateCardPinRequestMobileInput()
        {
            Input = new CreateCardPinRequestInput();
        }

        public CreateCardPinRequestInput Input { get; set; }
    }

    public class CreateCardPinRequestInput
    {
        public CardPinRequest card { get; set; }
    }

    public class CreateCardPinRequestOutput : MethodOutput
    {
    }
}
