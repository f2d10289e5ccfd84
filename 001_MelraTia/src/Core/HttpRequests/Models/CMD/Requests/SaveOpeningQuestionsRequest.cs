/*
 * JSON body that combines, under the same JSON names, the nationality flag and the two
 * communication consent flags sent separately by SaveOpeningNationalityRequest and
 * SaveOpeningGeneralDataProtectionRequest.
 */
using Newtonsoft.Json;


namespace MelraTia.Core.HttpRequests.Models.CMD.Requests
{

    public class SaveOpeningQuestionsRequest : SerializableDTO
    {
        [JsonProperty(PropertyName = "has_another_nationality")]
        public bool HasAnotherNationality { get; set; }

        [JsonProperty(PropertyName = "process_id")]
        public string ProcessId { get; set; }

        [JsonProperty(PropertyName = "receive_communication_from_ca")]
        public bool CommunicationFromCA { get; set; }

        [JsonProperty(PropertyName = "receive_communication_from_tp")]
        public bool CommunicationFromTP { get; set; }
    }
}
