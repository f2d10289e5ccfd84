/*
 * Posts one GetCardInfoDetails through MobileInput and gets back a SubscriptionId and card_number
 * with three arrays of limit entries.
 */
namespace meltania.Proxies.Cartoes
{
    public class GetCardInfoMobileInput : MobileInput<GetCardInfoInput> { }

    public class GetCardInfoInput
    {
        public GetCardInfoDetails card { get; set; }
    }

    public class GetCardInfoOutput : MethodOutput
    {
        public string SubscriptionId { get; set; }
        public string card_number { get; set; }
        /// <summary>
        /// card_limit and card_limit_geographic declare no properties, so entries in these two
        /// arrays hold no data.
        /// </summary>
        public meltania.Proxies.Cartoes.card_limit[] card_limit_collection { get; set; }
        public meltania.Proxies.Cartoes.card_limit_ecommerce[] card_limit_ecommerce_control_collection { get; set; }
        public meltania.Proxies.Cartoes.card_limit_geographic[] card_limit_geographic_control_collection { get; set; }
    }
}
