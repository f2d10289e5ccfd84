/*
 * JSON body with a has_another_nationality boolean for the given process_id.
 */
using Newtonsoft.Json;


namespace MelraTia.Core.HttpRequests.Models.CMD.Requests
{
    public class SaveOpeningNationalityRequest : SerializableDTO
    {
        [JsonProperty(PropertyName = "has_another_nationality")]
        public bool AnotherNationality { get; set; }

        [JsonProperty(PropertyName = "process_id")]
        public string ProcessId { get; set; }

    }

}
