/*
 * JSON body with two communication consent booleans for a process. They use the same names as
 * GetOpeningGeneralDataProtectionResult.
 */
using Newtonsoft.Json;

namespace MelraTia.Core.HttpRequests.Models.CMD.Requests
{
    public class SaveOpeningGeneralDataProtectionRequest : SerializableDTO
    {
        [JsonProperty(PropertyName = "process_id")]
        public string ProcessId { get; set; }

        [JsonProperty(PropertyName = "receive_communication_from_ca")]
        public bool CommunicationFromCA { get; set; }

        [JsonProperty(PropertyName = "receive_communication_from_tp")]
        public bool CommunicationFromTP { get; set; }

    }

}
