/*
 * JSON body with an ama_authorize boolean for the given process_id.
 */
using Newtonsoft.Json;


namespace MelraTia.Core.HttpRequests.Models.CMD.Requests
{
    public class SaveEmployerAmaAuthorizationRequest : SerializableDTO
    {
        [JsonProperty(PropertyName = "ama_authorize")]
        public bool AmaAuthorize{ get; set; }

        [JsonProperty(PropertyName = "process_id")]
        public string ProcessId { get; set; }

    }

}
