/*
 * Plain settings for a service call: endpoint, subscription key, auth token, product, version and
 * host. No defaults or checks are applied.
 */
using System;

namespace MelraTia.Core.HttpRequests.API.Services
{
    public class ServiceConfiguration
    {
        public string Endpoint { get; set; }

        public string ApiSubscriptionKey { get; set; }

        public string AuthToken { get; set; }

        public string Product { get; set; }

        public string Version { get; set; }

        public string Host { get; set; }
    }
}
