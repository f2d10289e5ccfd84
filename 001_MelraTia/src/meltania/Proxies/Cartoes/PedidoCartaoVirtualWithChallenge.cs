/*
 * Posts SubscriptionId, AccountNumber and Scope through MobileInputWithCredentials, so the three
 * matrix-card values ride in the header, and defines the card record returned. Almost every reply
 * field is a string, including every date except card_status_date, so callers parse them. The two
 * card indicators are ints.
 */
using System;

namespace meltania.Proxies.Cartoes
{
    public class PedidoCartaoVirtualWithChallengeMobileInput : MobileInputWithCredentials<PedidoCartaoVirtualWithChallengeInput> { }

    public class PedidoCartaoVirtualWithChallengeInput
    {
        public string SubscriptionId { get; set; }
        public string AccountNumber { get; set; }
        public string Scope { get; set; }
    }

    public class PedidoCartaoVirtualWithChallengeOutput : MethodOutput
    {
        public string card_number { get; set; }
        public string card_request_reference { get; set; }
        public string card_type { get; set; }
        public string embossed_name { get; set; }
        public string account_number { get; set; }
        public string account_type { get; set; }
        public string mastercard_account_number { get; set; }
        public string card_status { get; set; }
        /// <summary>
        /// The only DateTime in the reply; left unset, it holds DateTime.MinValue rather than null.
        /// </summary>
        public DateTime card_status_date { get; set; }
        public string entity_id { get; set; }
        public string reference { get; set; }
        public string card_issuing_date { get; set; }
        public string card_expiry_date { get; set; }
        /// <summary>
        /// Ints, so each reads 0 when not set, and a reply cannot tell an unset indicator from an
        /// explicit 0.
        /// </summary>
        public int is_virtual_card_indicator { get; set; }
        public int is_physical_card_indicator { get; set; }
        public string request_date { get; set; }
        public string mailing_address_line_1 { get; set; }
        public string mailing_address_line_2 { get; set; }
        public string mailing_city { get; set; }
        public string mailing_zip_code { get; set; }
        public string mailing_country_code { get; set; }
        public string contactless_enabled_indicator { get; set; }
        public string activation_date { get; set; }
        /// <summary>
        /// Like card_number, these related card references are plain strings with no format
        /// enforced here.
        /// </summary>
        public string previous_card_number { get; set; }
        public string previous_card_number_sequence { get; set; }
        public string related_card_number { get; set; }
        public string activation_code { get; set; }
        public string card_processor_id { get; set; }
    }
}
