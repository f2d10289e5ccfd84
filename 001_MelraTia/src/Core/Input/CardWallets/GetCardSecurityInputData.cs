using AlriTo.Core.Data;
using Newtonsoft.Json;

namespace MelraTia.Core.Input.CardWallets
{
    /// <summary>
    /// JsonProperty keeps the wire names in snake_case, so renaming these properties does not
    /// change the JSON.
    /// </summary>
    public class GetCardSecurityInputData : InputData
    {
        /// <summary>
        /// Gets or sets card_number.
        /// </summary>
        [JsonProperty("card_number")]
        public string CardNumber { get; set; }

        /// <summary>
        /// Gets or sets correlation_id.
        /// </summary>
        [JsonProperty("correlation_id")]
        public string CorrelationId { get; set; }
    }
}
