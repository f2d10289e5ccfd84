/*
 * Virtual card result with snake_case property names for card identity, account, status, dates,
 * mailing address and activation data. It carries the same 28 values as the CardWallets
 * PedidoCartaoVirtualOutputData, which uses PascalCase, so code that moves data between them must
 * pair each name by hand.
 */
using System;
using DorroVan;

namespace MelraTia.Core.Output.Cartoes
{
    public class PedidoCartaoVirtualWithChallengeOutputData : OutputData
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
        /// This is the one DateTime field; the other dates are raw strings, and an unset
        /// card_status_date reads DateTime.MinValue.
        /// </summary>
        public DateTime card_status_date { get; set; }
        public string entity_id { get; set; }
        public string reference { get; set; }
        public string card_issuing_date { get; set; }
        public string card_expiry_date { get; set; }
        /// <summary>
        /// The int indicators default to 0 when unset, unlike the string
        /// contactless_enabled_indicator, which defaults to null.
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
        public string previous_card_number { get; set; }
        public string previous_card_number_sequence { get; set; }
        public string related_card_number { get; set; }
        public string activation_code { get; set; }
        public string card_processor_id { get; set; }
    }
}
