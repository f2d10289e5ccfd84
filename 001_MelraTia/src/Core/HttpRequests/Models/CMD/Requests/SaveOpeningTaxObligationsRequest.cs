/*
 * JSON body with the tax_obligations_another_country boolean, the same name
 * GetOpeningTaxObligationsResult reads.
 */
using Newtonsoft.Json;


namespace MelraTia.Core.HttpRequests.Models.CMD.Requests
{

    public class SaveOpeningTaxObligationsRequest : SerializableDTO
    {
        [JsonProperty(PropertyName = "tax_obligations_another_country")]
        public bool HasTaxObligations { get; set; }

        [JsonProperty(PropertyName = "process_id")]
        public string ProcessId { get; set; }

    }
}
