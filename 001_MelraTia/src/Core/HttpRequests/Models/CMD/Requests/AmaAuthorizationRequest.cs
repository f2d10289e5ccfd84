/*
 * JSON body that pairs an ama_token string with the process_id it belongs to.
 */
using Newtonsoft.Json;


namespace MelraTia.Core.HttpRequests.Models.CMD.Requests
{
    public class AmaAuthorizationRequest : SerializableDTO
    {
        [JsonProperty(PropertyName = "ama_token")]
        public string AmaToken { get; set; }

        [JsonProperty(PropertyName = "process_id")]
        public string ProcessId { get; set; }

    }


}
