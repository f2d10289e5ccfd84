/*
 * Response with a numeric occupation_id and its name string.
 */
using Newtonsoft.Json;

namespace MelraTia.Core.HttpRequests.Models.CMD.Results
{
    public class GetOpeningOccupationResult : SerializableDTO
    {
        [JsonProperty(PropertyName = "occupation_id")]
        public int OccupationId { get; set; }

        [JsonProperty(PropertyName = "occupation_name")]
        public string OccupationName { get; set; }
    }
}
