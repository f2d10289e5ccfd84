/*
 * Shared card payload types that the wrappers in this namespace embed. CardPinRequest is the card
 * of CreateCardPinRequestInput, GetCardInfoDetails is the card of GetCardInfoInput, and
 * ReplaceCardInputCard is the card of ReplaceCardInput. The three card_limit classes are the
 * element types of GetCardInfoOutput's arrays, card_controls_codes fills
 * UpdateCardTransactionControlInput.limit_codes, and CardType fills GetCardTypesOutput.
 */
namespace meltania.Proxies.Cartoes
{
    public class CardPinRequest
    {
        public string SubscriptionId { get; set; }
        public string card_number { get; set; }
        public string pin_token { get; set; }
    }

    public class GetCardInfoDetails
    {
        public string card_number { get; set; }
        public string card_processor_id { get; set; }
        /// <summary>
        /// An int, so it reads 0 when never set, unlike the string fields beside it, which stay
        /// null.
        /// </summary>
        public int card_type_indicator { get; set; }
    }

    public class card_limit
    {
    }

    public class card_limit_ecommerce
    {
        public string code { get; set; }
        public string enable_indicator { get; set; }
    }

    public class card_limit_geographic
    {
    }

    public class card_controls_codes
    {
        public string limit_code { get; set; }
        public string status { get; set; }
    }

    public class CardType
    {
        public string CardTypeCode { get; set; }
    }

    public class ReplaceCardInputCard
    {
        public string SubscriptionId { get; set; }
        public string old_card_number { get; set; }
        public string embossed_name { get; set; }
        public string mailing_address_line_1 { get; set; }
        public string mailing_address_line_2 { get; set; }
        public string mailing_city { get; set; }
        public string mailing_zip_code { get; set; }
        public string mailing_country_code { get; set; }
    }
}
