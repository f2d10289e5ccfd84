/*
 * Keeps one lazily built client for the token endpoint. Invoke makes sure it exists, builds the
 * token request from its configuration and posts it. The reply becomes an ApiResult, with the
 * token on success and a status code and message otherwise.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using MelraTia.Core.HttpRequests.API.ApiClient;
using MelraTia.Core.HttpRequests.API.Authentication;
using MelraTia.Core.HttpRequests.Models.Auth;
using MelraTia.Core.HttpRequests.Utils.CMD;
using RestSharp;

namespace MelraTia.Core.HttpRequests.Services
{
    /// <summary>
    /// Gets the account-opening service's access token from the identity endpoint (Product/connect/token)
    /// with the app's client credentials, adding the user's name and password when both are given.
    /// </summary>
    public class AuthService : ApiClient
    {
        /// <summary>
        /// Shared by all calls once InitService has built it.
        /// </summary>
        private static AuthService _service;

        private readonly AuthenticationConfigs _configuration;

        /// <summary>
        /// The two base arguments after the host are empty strings here.
        /// </summary>
        private AuthService(AuthenticationConfigs configuration) : base(configuration.Host, string.Empty, string.Empty, configuration.Version, configuration.Product)
        {
            _configuration = configuration;
        }

        /// <summary>
        /// Only the first call builds the service; later calls reuse it.
        /// </summary>
        private static void InitService()
        {
            if (_service == null)
            {
                // Host, product and version come from the account-opening service's settings.
                var cmd = new CmdServicesConfig();
                _service = new AuthService(new AuthenticationConfigs
                {
                    ClientId = "<client-id>",
                    ClientSecret = "<client-secret>",
                    GrantType = "client_credentials",
                    Scope = "cmd",
                    Host = cmd.Host,
                    Product = cmd.Product,
                    Version = cmd.Version
                });
            }
        }

        /// <summary>
        /// Returns a result in every case, so callers check the ApiResult rather than catch an
        /// exception.
        /// </summary>
        public static async Task<ApiResult<AuthToken>> Invoke(string userName, string password)
        {
            InitService();
            var config = _service._configuration;
            // The client fields are URL-escaped before they go into the request.
            RestRequest request = _service.CreateClientToRequestTokenWithUserPass("connect/token",
                Uri.EscapeDataString(config.ClientId), Uri.EscapeDataString(config.ClientSecret),
                Uri.EscapeDataString(config.GrantType), Uri.EscapeDataString(config.Scope), userName, password);

            // Stays null when PostAsync throws.
            IRestResponse<AuthToken> result = null;
            try
            {
                result = await _service.Client.PostAsync<AuthToken>(request);
            }
            catch (Exception)
            {
            }

            // Success needs both a response and an OK status.
            if (result != null && result.IsOk())
                return new ApiResult<AuthToken>(result.Data);
            // A thrown exception gives Forbidden with "An error occurred!". A failed response
            // keeps its status code, with that same text when it has no ErrorMessage.
            return new ApiResult<AuthToken>(result == null ? HttpStatusCode.Forbidden : result.StatusCode, result?.ErrorMessage ?? "An error occurred!");
        }
    }
}
