/*
 * Replacement result with a subscription id plus the card and combo card numbers, each with its
 * sequence, all as strings.
 */
using DorroVan;

namespace MelraTia.Core.Output.Cartoes
{
    public class ReplaceCardOutputData : OutputData
    {
        public string subscription_id { get; set; }
        public string card_number { get; set; }
        public string card_number_sequence { get; set; }
        public string combo_card_number{ get; set; }
        public string combo_card_number_sequence { get; set; }
    }
}
