/*
 * JSON body whose only field is the opening process_id.
 */
using Newtonsoft.Json;

namespace MelraTia.Core.HttpRequests.Models.CMD.Requests
{
    public class OpenClientAccountMobileRequest : SerializableDTO
    {

        [JsonProperty(PropertyName = "process_id")]
        public string ProcessId { get; set; }
    }
}
