/*
 * Response holding only the is_valid boolean.
 */
using Newtonsoft.Json;

namespace MelraTia.Core.HttpRequests.Models.CMD.Results
{
    public class ValidateEmailResult : SerializableDTO
    {
        [JsonProperty(PropertyName = "is_valid")]
        public bool IsValid { get; set; }

    }
}
