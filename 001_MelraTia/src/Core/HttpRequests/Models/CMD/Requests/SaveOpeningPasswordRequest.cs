/*
 * JSON body that sends mobile_pwd as a string with its process_id.
 */
using Newtonsoft.Json;

namespace MelraTia.Core.HttpRequests.Models.CMD.Requests
{
    public class SaveOpeningPasswordRequest : SerializableDTO
    {
        [JsonProperty(PropertyName = "mobile_pwd")]
        public string MobilePWD { get; set; }


        [JsonProperty(PropertyName = "process_id")]
        public string ProcessId { get; set; }
    }
}
