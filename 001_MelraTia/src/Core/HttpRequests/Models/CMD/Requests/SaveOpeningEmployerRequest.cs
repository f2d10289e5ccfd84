/*
 * JSON body with the employer name and tax number as strings, under employer_-prefixed JSON names,
 * plus process_id.
 */
using Newtonsoft.Json;


namespace MelraTia.Core.HttpRequests.Models.CMD.Requests
{
    public class SaveOpeningEmployerRequest : SerializableDTO
    {
        [JsonProperty(PropertyName = "employer_name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "employer_taxnumber")]
        public string TaxNumber { get; set; }

        [JsonProperty(PropertyName = "process_id")]
        public string ProcessId { get; set; }

    }

}
