/*
 * JSON body in which PostalCode1 maps to "postal_code" and PostalCode2 to "postal_code2".
 */
using Newtonsoft.Json;


namespace MelraTia.Core.HttpRequests.Models.CMD.Requests
{
    public class GetBranchByPostalCodeRequest : SerializableDTO
    {
        [JsonProperty(PropertyName = "postal_code")]
        public string PostalCode1 { get; set; }

        [JsonProperty(PropertyName = "postal_code2")]
        public string PostalCode2 { get; set; }
    }

}
