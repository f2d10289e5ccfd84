/*
 * Token response whose expiry is judged locally, counting from when this object was created.
 */
using System;
using Newtonsoft.Json;

namespace MelraTia.Core.HttpRequests.Models.Auth
{
    public class AuthToken : SerializableDTO
    {
        private DateTime _creationDateTime = DateTime.Now;

        [JsonProperty(PropertyName = "access_token")]
        public string AccessToken { get; set; }

        [JsonProperty(PropertyName = "token_type")]
        public string TokenType { get; set; }

        [JsonProperty(PropertyName = "expires_in")]
        public int ExpiresIn { get; set; }

        public bool IsValid()
        {
            // A token created at 10:00:00 with ExpiresIn 3600 is valid through 11:00:00 inclusive.
            // ExpiresIn 0 makes it valid only at the instant of creation.
            return DateTime.Now.CompareTo(_creationDateTime.AddSeconds(ExpiresIn)) <= 0;
        }
    }
}
