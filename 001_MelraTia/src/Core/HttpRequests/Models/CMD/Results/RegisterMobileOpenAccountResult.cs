/*
 * Response carrying the process_id string for a registration.
 */
using Newtonsoft.Json;

namespace MelraTia.Core.HttpRequests.Models.CMD.Results
{
    public class RegisterMobileOpenAccountResult : SerializableDTO
    {

        [JsonProperty(PropertyName = "process_id")]
        public string ProcessId { get; set; }

    }
}
