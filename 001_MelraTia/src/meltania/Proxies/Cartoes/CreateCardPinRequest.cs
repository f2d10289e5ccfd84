/*
 * Wraps one CardPinRequest in MobileInput under the lower-case property card; the reply adds
 * nothing to MethodOutput.
 */
namespace meltania.Proxies.Cartoes
{
    public class CreateCardPinRequestMobileInput : MobileInput<CreateCardPinRequestInput> { }

    public class CreateCardPinRequestInput
    {
        public CardPinRequest card { get; set; }
    }

    public class CreateCardPinRequestOutput : MethodOutput
    {
    }
}
