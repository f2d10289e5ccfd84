/*
 * Response with the two communication consent booleans, named as in
 * SaveOpeningGeneralDataProtectionRequest.
 */
using Newtonsoft.Json;

namespace MelraTia.Core.HttpRequests.Models.CMD.Results
{
    public class GetOpeningGeneralDataProtectionResult : SerializableDTO
    {
        [JsonProperty(PropertyName = "receive_communication_from_ca")]
        public bool CommunicationFromCA { get; set; }

        [JsonProperty(PropertyName = "receive_communication_from_tp")]
        public bool CommunicationFromTP { get; set; }

    }
}
