/*
 * JSON body that sends a civil_status string with its process_id.
 */
using Newtonsoft.Json;

namespace MelraTia.Core.HttpRequests.Models.CMD.Requests
{
    public class SaveOpeningCivilStatusRequest : SerializableDTO
    {
        [JsonProperty(PropertyName = "civil_status")]
        public string Status { get; set; }

        [JsonProperty(PropertyName = "process_id")]
        public string ProcessId { get; set; }

    }
}
