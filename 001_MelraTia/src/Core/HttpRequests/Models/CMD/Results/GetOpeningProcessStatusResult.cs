/*
 * Response that pairs a numeric status_id with its status_description text.
 */
using Newtonsoft.Json;

namespace MelraTia.Core.HttpRequests.Models.CMD.Results
{
    public class GetOpeningProcessStatusResult : SerializableDTO
    {
        [JsonProperty(PropertyName = "status_description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "status_id")]
        public int StatusId { get; set; }
    }
}
