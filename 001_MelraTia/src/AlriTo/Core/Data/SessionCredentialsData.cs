/*
 * Input data carrying a session's PIN, SMS hash bytes and subscription id.
 */
using System;

namespace AlriTo.Core.Data
{
    public class SessionCredentialsData : InputData
    {
        public string Pin;
        public byte[] HashSMS;
        public string SubscriptionID;

        /// <summary>
        /// Returns a new instance on each call, built from fixed literal values. The base64 literal
        /// is decoded into HashSMS, so changing it to text that is not valid base64 makes
        /// Convert.FromBase64String throw.
        /// </summary>
        public static SessionCredentialsData GetDummyCredentials()
        {
            var hashSMSArray = Convert.FromBase64String("PLACEHOLDERHASHSMS0=");

            SessionCredentialsData sessionCredentialsData = new SessionCredentialsData() { HashSMS = hashSMSArray, Pin = "1111", SubscriptionID = "00000000" };
            return sessionCredentialsData;
        }
    }
}
