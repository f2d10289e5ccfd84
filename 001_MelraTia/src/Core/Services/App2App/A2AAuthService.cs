/*
 * Requests an auth token from the connect/token endpoint using a username and PIN. It works
 * through one lazily created service instance built from A2AAuthServiceConfig. Invoke makes sure
 * that instance exists and URL-encodes the client id, secret, grant type and scope. It then builds
 * the request through the inherited ApiClient helper and posts it. The parsed AuthToken, or an
 * error status with a message, is returned wrapped in an ApiResult.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using MelraTia.Core.HttpRequests.API.ApiClient;
using MelraTia.Core.HttpRequests.Models.Auth;
using RestSharp;
using Environment = AlriTo.Core.Utils.Environment;

namespace MelraTia.Core.Services.App2App
{
	public class A2AAuthService : ApiClient
	{
		/// <summary>
		/// Created on the first Invoke and reused by every later call, so its configuration
		/// reflects the environment at that first call.
		/// </summary>
		private static A2AAuthService _service;
		
		private readonly A2AAuthServiceConfig _configuration;

		/// <summary>
		/// The base client receives the configured host and version, two empty strings and the
		/// fixed product name.
		/// </summary>
		private A2AAuthService(A2AAuthServiceConfig configuration) : base(configuration.Host, string.Empty, string.Empty, configuration.Version, configuration.Product)
		{
			_configuration = configuration;
		}
		
		private static void InitService()
		{
			if (_service == null)
			{
				_service = new A2AAuthService(new A2AAuthServiceConfig());
			}
		}

		/// <summary>
		/// Because the parameters default to empty, a request is still sent with an empty username
		/// and PIN when none are given.
		/// </summary>
		public static async Task<ApiResult<AuthToken>> Invoke(string userName = "", string pin = "")
		{
			InitService();
			var config = _service._configuration;
			
			// Each form value is URL-encoded before being handed to the request builder.
			var encodedClientId = System.Web.HttpUtility.UrlEncode(config.ClientId);
			var encodedClientSecret = System.Web.HttpUtility.UrlEncode(config.ClientSecret);
			
			var encodedGrantType = System.Web.HttpUtility.UrlEncode(config.GrantType);
			var encodedScope = System.Web.HttpUtility.UrlEncode(config.Scope);
			
			RestRequest request = _service.CreateClientToRequestTokenWithUserPin("connect/token", encodedClientId, encodedClientSecret, encodedGrantType, encodedScope, userName, pin);
			IRestResponse<AuthToken> result = null;
			// Any exception from the post is swallowed and result stays null. The check below then
			// reports status 403 with a generic message.
			try
			{
				result = await _service.Client.PostAsync<AuthToken>(request);
			}
			catch (Exception)
			{
				// pass
			}
			// A response that is not OK passes its own status code through, with its ErrorMessage,
			// or the generic text when that is null.
			if (result != null && result.IsOk())
				return new ApiResult<AuthToken>(result.Data);
			else
				return new ApiResult<AuthToken>(result == null ? (HttpStatusCode)403 : (HttpStatusCode)result.StatusCode, result?.ErrorMessage ?? "An error occurred!");
		}
	}
}
