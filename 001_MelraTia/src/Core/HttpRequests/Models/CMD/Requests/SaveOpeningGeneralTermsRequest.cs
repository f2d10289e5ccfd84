/*
 * JSON body with a general_terms boolean for the given process_id.
 */
using Newtonsoft.Json;


namespace MelraTia.Core.HttpRequests.Models.CMD.Requests
{
    public class SaveOpeningGeneralTermsRequest : SerializableDTO
    {
        [JsonProperty(PropertyName = "general_terms")]
        public bool GeneralTerms { get; set; }

        [JsonProperty(PropertyName = "process_id")]
        public string ProcessId { get; set; }

    }

}
