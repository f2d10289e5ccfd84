/*
 * Response holding only the has_another_nationality boolean.
 */
using Newtonsoft.Json;

namespace MelraTia.Core.HttpRequests.Models.CMD.Results
{
    public class GetOpeningNationalityResult : SerializableDTO
    {
        [JsonProperty(PropertyName = "has_another_nationality")]
        public bool HasAnotherNationality { get; set; }

    }
}
