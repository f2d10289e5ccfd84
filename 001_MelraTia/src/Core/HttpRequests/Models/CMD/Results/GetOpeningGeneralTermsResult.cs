/*
 * Response holding only the general_terms boolean.
 */
using Newtonsoft.Json;

namespace MelraTia.Core.HttpRequests.Models.CMD.Results
{
    public class GetOpeningGeneralTermsResult : SerializableDTO
    {
        [JsonProperty(PropertyName = "general_terms")]
        public bool GeneralTerms { get; set; }

    }
}
