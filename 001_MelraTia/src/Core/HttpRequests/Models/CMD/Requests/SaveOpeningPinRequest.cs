/*
 * JSON body that sends mobile_pin as a string with its process_id.
 */
using Newtonsoft.Json;

namespace MelraTia.Core.HttpRequests.Models.CMD.Requests
{
    public class SaveOpeningPinRequest : SerializableDTO
    {
        [JsonProperty(PropertyName = "mobile_pin")]
        public string MobilePin { get; set; }


        [JsonProperty(PropertyName = "process_id")]
        public string ProcessId { get; set; }

    }
}
