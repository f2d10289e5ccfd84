/*
 * JSON body whose only field is the device_id to register.
 */
using Newtonsoft.Json;

namespace MelraTia.Core.HttpRequests.Models.CMD.Requests
{
    public class RegisterMobileOpenAccountRequest : SerializableDTO
    {
        [JsonProperty(PropertyName = "device_id")]
        public string DeviceId { get; set; }

    }
}
