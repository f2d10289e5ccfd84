/*
 * JSON body whose occupation_id is sent as a number, together with the process_id.
 */
using Newtonsoft.Json;


namespace MelraTia.Core.HttpRequests.Models.CMD.Requests
{

    public class SaveOpeningOccupationRequest : SerializableDTO
    {
        [JsonProperty(PropertyName = "occupation_id")]
        public int OccupationId { get; set; }

        [JsonProperty(PropertyName = "process_id")]
        public string ProcessId { get; set; }

    }
}
