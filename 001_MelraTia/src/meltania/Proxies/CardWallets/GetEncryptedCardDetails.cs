/*
 * Requests a card's details in encrypted form and returns every part of the result as a string,
 * including the OAEP hash name.
 */
using Newtonsoft.Json;
using meltania.Proxies;

namespace AlriTo.Core.Framework.Proxies.CardWallets
{
    public class GetEncryptedCardDetailsMobileInput : MobileInput<GetEncryptedCardDetailsInput> { }

    public class GetEncryptedCardDetailsInput
    {
        /// <summary>
        /// CardNumber is typed object, so Newtonsoft writes whatever runtime value is assigned: a
        /// string becomes a JSON string and a long becomes a JSON number.
        /// </summary>
        [JsonProperty("card_number")]
        public object CardNumber { get; set; }
    }

    public class GetEncryptedCardDetailsOutput : MethodOutput
    {
        public string PublicKeyFingerprint { get; set; }
        public string EncryptedKey { get; set; }
        public string EncryptedData { get; set; }
        public string OaepHashingAlgorithm { get; set; }
        public string InitializationVector { get; set; }
    }
}
