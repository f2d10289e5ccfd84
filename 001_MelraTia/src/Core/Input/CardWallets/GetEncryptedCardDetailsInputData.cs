using AlriTo.Core.Data;
using Newtonsoft.Json;

namespace MelraTia.Core.Input.CardWallets
{
    /// <summary>
    /// Get encrypted card details for payment.
    /// </summary>
    public class GetEncryptedCardDetailsInputData : InputData
    {
        /// <summary>
        /// Typed as object, so any JSON value is written under card_number.
        /// </summary>
        [JsonProperty("card_number")]
        public object CardNumber { get; set; }
    }
}
