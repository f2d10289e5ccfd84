/*
 * Posts a SubscriptionId and a CardType string; the reply returns a List of CardType objects, each
 * holding one CardTypeCode string.
 */
using System.Collections.Generic;

namespace meltania.Proxies.Cartoes
{
    public class GetCardTypesMobileInput : MobileInput<GetCardTypesInput> { }

    public class GetCardTypesInput
    {
        public string SubscriptionId { get; set; }
        public string CardType { get; set; }
    }

    public class GetCardTypesOutput : MethodOutput
    {
        public List<meltania.Proxies.Cartoes.CardType> CardTypes { get; set; }
        public string Dummy { get; set; }
    }
}
