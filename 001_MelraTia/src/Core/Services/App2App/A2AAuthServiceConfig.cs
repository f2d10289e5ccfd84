/*
 * Supplies the fixed client id, scope, grant type and product name for token requests. Its
 * constructor chooses the client secret, token URL and host from the current environment type.
 */
using AlriTo.Core.Utils;
using MelraTia.Core.Application;

namespace MelraTia.Core.Services.App2App
{
	public class A2AAuthServiceConfig
	{
		public readonly string ClientId = "<client-id>";
		
		public string ClientSecret { get; set; }
		
		public readonly string Scope = "openid profile usercontext";
		
		public readonly string GrantType = "username_pin";

		public string TokenUrl { get; set; }
		
		public readonly string Product = "Core";

		public string Host { get; set; }

		public string Version { get; set; }
		
		/// <summary>
		/// Environment.Type is read once, at construction, so an existing instance does not follow
		/// later environment changes.
		/// </summary>
		public A2AAuthServiceConfig()
		{
			// Any environment type not listed here asks the bank server the setting names; ClientSecret stays null.
			switch (Environment.Type)
			{
				// Preproduction and UAT fall through to share one secret, token URL and host.
				case EnvironmentType.PREPRODUCTION:
				case EnvironmentType.UAT:
					ClientSecret = "<client-secret-dev>";
					TokenUrl = "https://identity-dev.example/Core/connect/token";
					Host = "https://identity-dev.example";
					break;
				case EnvironmentType.PRODUCTION:
					ClientSecret = "<client-secret-prod>";
					TokenUrl = "https://identity.example/Core/connect/token";
					Host = "https://identity.example";
					break;
				default:
					// The host comes from Environment.ServerUrl, and the token URL is built from
					// it after trailing slashes are removed. A server URL with or without a final
					// slash therefore yields the same token URL.
					Host = Environment.ServerUrl;
					TokenUrl = Host.TrimEnd('/') + "/Core/connect/token";
					break;
			}
		}
	}
}
