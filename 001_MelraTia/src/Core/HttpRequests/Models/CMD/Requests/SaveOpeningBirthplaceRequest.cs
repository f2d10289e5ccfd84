/*
 * JSON body that saves a birthplace for a process. Country, county and district each travel as a
 * string id together with a name. All seven values are strings under snake_case JSON names.
 */
using Newtonsoft.Json;


namespace MelraTia.Core.HttpRequests.Models.CMD.Requests
{
   public class SaveOpeningBirthplaceRequest : SerializableDTO
    {
        [JsonProperty(PropertyName = "country_id")]
        public string CountryId { get; set; }

        [JsonProperty(PropertyName = "country_name")]
        public string CountryName { get; set; }

        [JsonProperty(PropertyName = "county_id")]
        public string CountyId { get; set; }

        [JsonProperty(PropertyName = "county_name")]
        public string CountyName { get; set; }

        [JsonProperty(PropertyName = "district_id")]
        public string DistrictId { get; set; }

        [JsonProperty(PropertyName = "district_name")]
        public string DistrictName { get; set; }

        [JsonProperty(PropertyName = "process_id")]
        public string ProcessId { get; set; }

    }
}
