/*
 * Request that mixes snake_case members (card_number, limit_codes, correlation_id) with a
 * PascalCase SubscriptionId.
 */
using AlriTo.Core.Data;
using meltania.Proxies.Cartoes;

namespace MelraTia.Core.Input.Cartoes
{
    public class UpdateCardTransactionControlInputData : InputData
    {
        public string SubscriptionId { get; set; }

        public string card_number { get; set; }

        /// <summary>
        /// Array of card_controls_codes; it is null unless set, and an empty array is also a
        /// possible value.
        /// </summary>
        public card_controls_codes[] limit_codes { get; set; }

        public string correlation_id { get; set; }
    }
}
