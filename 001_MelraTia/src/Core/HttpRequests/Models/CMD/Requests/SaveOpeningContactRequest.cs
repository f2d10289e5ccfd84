/*
 * JSON body for a contact. The JSON names come from the attributes, so Process_Id and
 * Allow_Contact serialize as process_id and allow_contact.
 */
using Newtonsoft.Json;

namespace MelraTia.Core.HttpRequests.Models.CMD.Requests
{
    public class SaveOpeningContactRequest : SerializableDTO
    {
        [JsonProperty(PropertyName = "process_id")]
        public string Process_Id { get; set; }

        [JsonProperty(PropertyName = "contact")]
        public string Contact { get; set; }

        [JsonProperty(PropertyName = "allow_contact")]
        public bool Allow_Contact { get; set; }
    }
}
