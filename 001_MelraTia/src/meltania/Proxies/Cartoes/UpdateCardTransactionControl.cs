/*
 * Posts a card_number with an array of card_controls_codes, each pairing a limit_code with a
 * status string. The reply returns SubscriptionId and card_number.
 */
namespace meltania.Proxies.Cartoes
{
    public class UpdateCardTransactionControlMobileInput : MobileInput<UpdateCardTransactionControlInput> { }

    public class UpdateCardTransactionControlInput
    {
        public string SubscriptionId { get; set; }
        public string card_number { get; set; }
        public card_controls_codes[] limit_codes { get; set; }
        public string correlation_id { get; set; }
    }

    public class UpdateCardTransactionControlOutput : MethodOutput
    {
        public string SubscriptionId { get; set; }
        public string card_number { get; set; }
    }
}
