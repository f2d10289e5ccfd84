/*
 * Extension helpers that set an HttpClient's default Authorization header and read a named claim
 * from an identity.
 */
using System.Linq;
using System.Net.Http.Headers;
using System.Security.Claims;
using System.Security.Principal;

namespace MelraTia.Core.HttpRequests.API.ApiClient
{
	public static class SecurityExtensions
	{
		public static void SetToken(this System.Net.Http.HttpClient client, string scheme, string token)
		{
			client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(scheme, token);
		}

		public static void SetBearerToken(this System.Net.Http.HttpClient client, string token)
		{
			SetToken(client, "Bearer", token);
		}

		public static string GetClaimValue(this IIdentity identity, string claimName)
		{
			// Returns null when the identity is not a ClaimsIdentity or lacks the claim; with
			// duplicate claims the first match wins.
			return (identity as ClaimsIdentity)?.Claims.FirstOrDefault(x => x.Type == claimName)?.Value;
		}
	}
}
