/*
 * JSON body whose branch_code is sent as a number, because Code is an int.
 */
using Newtonsoft.Json;

namespace MelraTia.Core.HttpRequests.Models.CMD.Requests
{
    public class SaveOpeningBranchRequest : SerializableDTO
    {
        [JsonProperty(PropertyName = "branch_code")]
        public int Code { get; set; }

        [JsonProperty(PropertyName = "process_id")]
        public string ProcessId { get; set; }

    }
}
