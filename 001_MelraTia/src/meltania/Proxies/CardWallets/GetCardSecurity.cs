/*
 * Request and response for a card security lookup. JsonProperty fixes the JSON names, so
 * Newtonsoft reads and writes card_number, correlation_id and security whatever the C# property
 * names are.
 */
using Newtonsoft.Json;
using meltania.Proxies;

namespace AlriTo.Core.Framework.Proxies.CardWallets
{
    public class GetCardSecurityMobileInput : MobileInput<GetCardSecurityInput> { }

    public class GetCardSecurityInput
    {
        [JsonProperty("card_number")]
        public string CardNumber { get; set; }
        [JsonProperty("correlation_id")]
        public string CorrelationId { get; set; }
    }

    public class GetCardSecurityOutput : MethodOutput
    {
        [JsonProperty("security")]
        public string Security { get; set; }
    }
}
