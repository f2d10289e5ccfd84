/*
 * Carries a single security string, which Newtonsoft.Json serializes under the JSON name
 * "security".
 */
using Newtonsoft.Json;
using DorroVan;

namespace MelraTia.Core.Output.CardWallets
{
	public class GetCardSecurityOutputData: OutputData
    {
        [JsonProperty("security")]
        public string Security { get; set; }
    }
}
