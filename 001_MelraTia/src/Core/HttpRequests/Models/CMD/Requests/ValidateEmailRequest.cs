/*
 * JSON body that pairs a token string with its process_id.
 */
using Newtonsoft.Json;

namespace MelraTia.Core.HttpRequests.Models.CMD.Requests
{
    public class ValidateEmailRequest : SerializableDTO
    {
        [JsonProperty(PropertyName = "process_id")]
        public string ProcessId { get; set; }

        [JsonProperty(PropertyName = "token")]
        public string Token { get; set; }

    }
}
