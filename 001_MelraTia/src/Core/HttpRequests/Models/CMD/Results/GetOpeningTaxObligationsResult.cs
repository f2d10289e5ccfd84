/*
 * Response holding only the tax_obligations_another_country boolean.
 */
using Newtonsoft.Json;

namespace MelraTia.Core.HttpRequests.Models.CMD.Results
{
    public class GetOpeningTaxObligationsResult : SerializableDTO
    {
        [JsonProperty(PropertyName = "tax_obligations_another_country")]
        public bool HasTaxObligations { get; set; }
    }
}
