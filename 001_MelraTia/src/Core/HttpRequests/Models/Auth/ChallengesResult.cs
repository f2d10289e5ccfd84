/*
 * Response carrying a TokenId and an array of challenges. Each challenge has a numeric Type and a
 * string Value under JSON names identical to the property names.
 */
using Newtonsoft.Json;

namespace MelraTia.Core.HttpRequests.Models.Auth
{
    public class ChallengesResult : SerializableDTO
    {
        [JsonProperty(PropertyName = "TokenId")]
        public string TokenId { get; set; }

        [JsonProperty(PropertyName = "ChallengeList")]
        public ChallengeList[] ChallengeList { get; set; }
    }

    public class ChallengeList
    {
        [JsonProperty(PropertyName = "Type")]
        public long Type { get; set; }

        [JsonProperty(PropertyName = "Value")]
        public string Value { get; set; }

    }

}
